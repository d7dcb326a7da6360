/*
 * Checks the recorder's six events through a provider built by StandIn.Events. Record plays a
 * recording through the StubPlayRecording export and asserts that it returns 0. The recording uses
 * a region at 10,20 with the given width and a height of 200, and a volume level of 42. Handlers
 * append tagged lines to heard so the tests can compare the order.
 */
using System;
using System.Collections.Generic;
using SNAGITLib;
using Xunit;

public class RecorderEventsTests
{
    /// <summary>
    /// A plain object is enough, because the events provider and the export both take it without a
    /// cast to a recorder interface.
    /// </summary>
    readonly object recorder = StandIn.Create(StandIn.VideoCaptureClsid);
    readonly _IRecorderEvents_Event events;
    readonly List<string> heard = new List<string>();

    public RecorderEventsTests()
    {
        events = StandIn.Events<_IRecorderEvents_Event>(recorder);
    }

    void OnAudioVolumeLevel(int level) => heard.Add("level " + level);
    void OnRecorderError(snagRecorderError error) => heard.Add("error " + error);
    void OnRecorderStateChange(snagRecorderState state) => heard.Add("state " + state);
    void OnMuteDeviceChanged(bool muted) => heard.Add("device muted " + muted);
    void OnMuteSystemAudioChanged(bool muted) => heard.Add("system muted " + muted);
    void OnSelectedRecordingRegion(int x, int y, int width, int height) => heard.Add($"region {x} {y} {width} {height}");

    /// <summary>
    /// Width is the only argument that varies, and 0 gives an empty rectangle.
    /// </summary>
    void Record(int width) => Assert.Equal(0, StandIn.StubPlayRecording(recorder, 10, 20, width, 200, 42));

    [Fact]
    public void RecorderEventsReachTheirHandlersInOrderUntilUnsubscribed()
    {
        events.OnAudioVolumeLevel += OnAudioVolumeLevel;
        events.OnRecorderError += OnRecorderError;
        events.OnRecorderStateChange += OnRecorderStateChange;
        events.OnMuteDeviceChanged += OnMuteDeviceChanged;
        events.OnMuteSystemAudioChanged += OnMuteSystemAudioChanged;
        events.OnSelectedRecordingRegion += OnSelectedRecordingRegion;
        Record(300);
        // The region comes first, then the counting and recording states, the level, both mute
        // changes, and stopping last, with no error.
        Assert.Equal(new[] { "region 10 20 300 200", "state srStateCounting", "state srStateRecording", "level 42",
            "device muted True", "system muted True", "state srStateStopping" }, heard);

        events.OnAudioVolumeLevel -= OnAudioVolumeLevel;
        events.OnRecorderError -= OnRecorderError;
        events.OnRecorderStateChange -= OnRecorderStateChange;
        events.OnMuteDeviceChanged -= OnMuteDeviceChanged;
        events.OnMuteSystemAudioChanged -= OnMuteSystemAudioChanged;
        events.OnSelectedRecordingRegion -= OnSelectedRecordingRegion;
        heard.Clear();
        Record(300);
        Assert.Empty(heard);
    }

    [Fact]
    public void RemovingOneOfTwoKeepsTheOtherAndAfterTheLastTheNextAddConnectsAgain()
    {
        events.OnAudioVolumeLevel += OnAudioVolumeLevel;
        events.OnMuteDeviceChanged += OnMuteDeviceChanged;
        events.OnAudioVolumeLevel -= OnAudioVolumeLevel;
        Record(300);
        Assert.Equal(new[] { "device muted True" }, heard);

        events.OnMuteDeviceChanged -= OnMuteDeviceChanged;
        // With the last handler gone, this add must connect again, so the level arrives alone.
        events.OnAudioVolumeLevel += OnAudioVolumeLevel;
        heard.Clear();
        Record(300);
        Assert.Equal(new[] { "level 42" }, heard);
    }

    [Fact]
    public void DisposingTheProviderUnsubscribesEveryHandler()
    {
        events.OnAudioVolumeLevel += OnAudioVolumeLevel;
        events.OnRecorderStateChange += OnRecorderStateChange;
        ((IDisposable)events).Dispose();
        Record(300);
        Assert.Empty(heard);
    }

    [Fact]
    public void AnEmptyRegionReachesOnRecorderErrorAndRecordsNothing()
    {
        events.OnRecorderError += OnRecorderError;
        events.OnRecorderStateChange += OnRecorderStateChange;
        // A zero width is expected to stop before any state change, so only the error arrives even
        // though the state handler is subscribed.
        Record(0);
        Assert.Equal(new[] { "error srErrInvalidRecordingRect" }, heard);
    }
}
