/*
 * Checks that AutoScrollOptionsClass and its IAutoScrollOptions2 view read and write the same four
 * settings in both directions. It also checks that the AutoScrollOptions coclass interface can be
 * created with new and then cast to that view.
 */
using SNAGITLib;
using Xunit;

public class AutoScrollOptionsTests
{
    [Fact]
    public void TheClassAndIAutoScrollOptions2ShareTheFourSettings()
    {
        var options = new AutoScrollOptionsClass();
        // A cast, not a new object: both variables refer to one instance, so a write through
        // either must show through the other.
        var options2 = (IAutoScrollOptions2)options;
        options.AutoScrollMethod = snagAutoScrollMethod.sasmHorizontal;
        options.ForegroundScrollingWindow = true;
        options.Delay = 250;
        options.StartingPosition = snagAutoScrollStartingPosition.sasspTopLeft;
        Assert.Equal(snagAutoScrollMethod.sasmHorizontal, options2.AutoScrollMethod);
        Assert.True(options2.ForegroundScrollingWindow);
        Assert.Equal(250, options2.Delay);
        Assert.Equal(snagAutoScrollStartingPosition.sasspTopLeft, options2.StartingPosition);

        options2.AutoScrollMethod = snagAutoScrollMethod.sasmVertical;
        options2.ForegroundScrollingWindow = false;
        options2.Delay = 500;
        options2.StartingPosition = snagAutoScrollStartingPosition.sasspCurrentPosition;
        Assert.Equal(snagAutoScrollMethod.sasmVertical, options.AutoScrollMethod);
        Assert.False(options.ForegroundScrollingWindow);
        Assert.Equal(500, options.Delay);
        Assert.Equal(snagAutoScrollStartingPosition.sasspCurrentPosition, options.StartingPosition);

        // new on a coclass interface creates the class its CoClassAttribute names, so the cast
        // afterwards must see the same Delay.
        AutoScrollOptions viaCoClass = new AutoScrollOptions();
        viaCoClass.Delay = 750;
        Assert.Equal(750, ((IAutoScrollOptions2)viaCoClass).Delay);
    }
}
