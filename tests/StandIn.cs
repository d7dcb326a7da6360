// What the tests use of the stand-in in stubs/: its classes, its exports, and the events
// providers made the way the CLR makes them on Windows.
using System;
using System.Runtime.InteropServices;

static class StandIn
{
    public static readonly Guid ImageCaptureClsid = new Guid("66515380-9D0F-4D40-B6AA-EE46A5850BD4");
    public static readonly Guid VideoCaptureClsid = new Guid("26A7268D-E5AD-405F-A268-15E812F518D0");

    public static object Create(Guid clsid) => Activator.CreateInstance(Type.GetTypeFromCLSID(clsid));

    // Mono cannot cast a COM object to an _..._Event interface, so the provider that the
    // interface's ComEventInterfaceAttribute names is made here.
    public static T Events<T>(object comObject)
    {
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
        return (T)Activator.CreateInstance(attribute.EventProvider, comObject);
    }

    public const int S_FALSE = 1;

    [DllImport("ole32")]
    public static extern int StubPlayRecording([MarshalAs(UnmanagedType.IUnknown)] object recorder, int x, int y, int width, int height, int level);

    [DllImport("ole32")]
    public static extern int StubLoadAddIn([MarshalAs(UnmanagedType.IUnknown)] object addIn);

    [DllImport("ole32")]
    public static extern int StubOutput([MarshalAs(UnmanagedType.IUnknown)] object addIn);

    [DllImport("ole32")]
    public static extern int StubCancelOutput([MarshalAs(UnmanagedType.IUnknown)] object addIn);

    [DllImport("ole32")]
    public static extern int StubToasterClicked([MarshalAs(UnmanagedType.IUnknown)] object addIn);

    [DllImport("ole32")]
    public static extern int StubUnloadAddIn([MarshalAs(UnmanagedType.IUnknown)] object addIn);
}
