/*
 * Checks how native host exports call a managed add-in through COM. FullAddIn answers every add-in
 * interface and must receive each call in order. MinimalAddIn answers only IComponentInitialize
 * and IOutput, so calls for the other interfaces are expected to return S_FALSE without reaching
 * it. Both record each call as a string in Calls.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SNAGITLib;
using Xunit;

public class OutputAddInTests
{
    /// <summary>
    /// Keeps the host and component passed at load so the test can check that they arrive as COM
    /// objects.
    /// </summary>
    public class MinimalAddIn : IComponentInitialize, IOutput
    {
        public readonly List<string> Calls = new List<string>();
        public object Host;
        public IComponent Component;

        public void InitializeComponent(object host, IComponent component, componentInitializeType initType)
        {
            Calls.Add("InitializeComponent " + initType);
            Host = host;
            Component = component;
        }

        public void Output() => Calls.Add("Output");
    }

    public class FullAddIn : MinimalAddIn, IComponentWantsCategoryPreferences, IOutput2, IComponentTerminate
    {
        public SnagItOutputPreferences Preferences;

        /// <summary>
        /// Expected during StubLoadAddIn, right after InitializeComponent, as the first test's
        /// order shows.
        /// </summary>
        public void SetComponentCategoryPreferences(SnagItOutputPreferences preferences)
        {
            Calls.Add("SetComponentCategoryPreferences");
            Preferences = preferences;
        }

        public void CancelOutput() => Calls.Add("CancelOutput");
        public void ToasterClicked() => Calls.Add("ToasterClicked");
        public void TerminateComponent(componentTerminateType termType) => Calls.Add("TerminateComponent " + termType);
    }

    [Fact]
    public void TheHostCallsAnAddInThroughEveryInterfaceItAnswers()
    {
        var addIn = new FullAddIn();
        Assert.Equal(0, StandIn.StubLoadAddIn(addIn));
        Assert.Equal(0, StandIn.StubOutput(addIn));
        Assert.Equal(0, StandIn.StubCancelOutput(addIn));
        Assert.Equal(0, StandIn.StubToasterClicked(addIn));
        Assert.Equal(0, StandIn.StubUnloadAddIn(addIn));
        Assert.Equal(new[] { "InitializeComponent citLoad", "SetComponentCategoryPreferences", "Output", "CancelOutput",
            "ToasterClicked", "TerminateComponent cttUnload" }, addIn.Calls);
        // The host-side objects reach the add-in as COM wrappers, not as managed objects.
        Assert.True(Marshal.IsComObject(addIn.Host));
        Assert.True(Marshal.IsComObject(addIn.Component));
        Assert.True(Marshal.IsComObject(addIn.Preferences));
    }

    [Fact]
    public void TheHostSkipsTheInterfacesAnAddInDoesNotAnswer()
    {
        var addIn = new MinimalAddIn();
        Assert.Equal(0, StandIn.StubLoadAddIn(addIn));
        Assert.Equal(0, StandIn.StubOutput(addIn));
        // S_FALSE, which is 1, is a success HRESULT; here it marks a call that was skipped because
        // the add-in lacks the interface.
        Assert.Equal(StandIn.S_FALSE, StandIn.StubCancelOutput(addIn));
        Assert.Equal(StandIn.S_FALSE, StandIn.StubToasterClicked(addIn));
        Assert.Equal(StandIn.S_FALSE, StandIn.StubUnloadAddIn(addIn));
        Assert.Equal(new[] { "InitializeComponent citLoad", "Output" }, addIn.Calls);
    }
}
