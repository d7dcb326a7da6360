/*
 * Drives an image-capture COM object created through StandIn and checks its results and the events
 * its provider relays. xUnit builds a new instance per test, so each test gets its own temporary
 * directory and an object set to capture the desktop into a PNG named shot there. Each test also
 * gets an events provider with no handlers yet, and Dispose deletes the directory with its
 * contents. Handlers append tagged lines to heard, which the tests compare with the expected
 * order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SNAGITLib;
using Xunit;

public class CaptureTests : IDisposable
{
    readonly string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly IImageCapture2 capture = (IImageCapture2)StandIn.Create(StandIn.ImageCaptureClsid);
    readonly _ICaptureEvents_Event events;
    readonly List<string> heard = new List<string>();

    public CaptureTests()
    {
        Directory.CreateDirectory(directory);
        // The provider comes from StandIn.Events rather than a cast, and subscribing is left to
        // each test.
        events = StandIn.Events<_ICaptureEvents_Event>(capture);
        capture.Input = snagImageInput.siiDesktop;
        capture.Output = snagImageOutput.sioFile;
        ImageFile file = capture.OutputImageFile;
        file.Directory = directory;
        file.Filename = "shot";
        file.FileType = snagImageFileType.siftPNG;
    }

    public void Dispose() => Directory.Delete(directory, true);

    void OnError(snagError error) => heard.Add("error " + error);
    void OnStateChange(snagCaptureState state) => heard.Add("state " + state);
    void OnFileWritten(string path) => heard.Add("file " + path);

    /// <summary>
    /// The line OnFileWritten is expected to add for a successful PNG capture into the test
    /// directory.
    /// </summary>
    string Shot => "file " + Path.Combine(directory, "shot.png");

    [Fact]
    public void CaptureEventsReachTheirHandlersInOrderUntilUnsubscribed()
    {
        events.OnError += OnError;
        events.OnStateChange += OnStateChange;
        events.OnFileWritten += OnFileWritten;
        capture.Capture();
        // The subdirectory was never created, so this second capture takes the failure path of the
        // event order.
        capture.OutputImageFile.Directory = Path.Combine(directory, "missing");
        capture.Capture();
        // Each capture reports Busy first, then either the written file and Succeeded, or the
        // error and Failed.
        Assert.Equal(new[] { "state scsBusy", Shot, "state scsSucceeded", "state scsBusy", "error seInvalidDirectory", "state scsFailed" }, heard);

        events.OnError -= OnError;
        events.OnStateChange -= OnStateChange;
        events.OnFileWritten -= OnFileWritten;
        heard.Clear();
        capture.Capture();
        Assert.Empty(heard);
    }

    [Fact]
    public void CaptureWritesTheFileTheSettingsNameAndReportsIt()
    {
        // The extension follows FileType, so the Filename shot becomes shot.jpg.
        capture.OutputImageFile.FileType = snagImageFileType.siftJPEG;
        capture.Capture();
        string path = Path.Combine(directory, "shot.jpg");
        Assert.True(File.Exists(path));
        Assert.Equal(path, capture.LastFileWritten);
        Assert.True(capture.IsCaptureDone);
        Assert.True(capture.LastCaptureSucceeded);
        Assert.Equal(snagCaptureState.scsSucceeded, capture.CaptureState);
        Assert.Equal(snagError.seNone, capture.LastError);
    }

    [Fact]
    public void CaptureIntoAMissingDirectoryReportsFailure()
    {
        capture.OutputImageFile.Directory = Path.Combine(directory, "missing");
        capture.Capture();
        Assert.True(capture.IsCaptureDone);
        Assert.False(capture.LastCaptureSucceeded);
        Assert.Equal(snagCaptureState.scsFailed, capture.CaptureState);
        Assert.Equal(snagError.seInvalidDirectory, capture.LastError);
        Assert.Null(capture.LastFileWritten);
        Assert.Empty(Directory.GetFileSystemEntries(directory));
    }

    [Fact]
    public void EachAddedHandlerIsItsOwnSinkAndARemoveDropsOnlyTheFirst()
    {
        events.OnStateChange += OnStateChange;
        // Adding the same method twice gives two subscriptions, so each state event is heard twice
        // while the file event, added once, is heard once.
        events.OnStateChange += OnStateChange;
        events.OnFileWritten += OnFileWritten;
        capture.Capture();
        Assert.Equal(new[] { "state scsBusy", "state scsBusy", Shot, "state scsSucceeded", "state scsSucceeded" }, heard);

        events.OnStateChange -= OnStateChange;
        heard.Clear();
        capture.Capture();
        Assert.Equal(new[] { "state scsBusy", Shot, "state scsSucceeded" }, heard);

        // This second remove drops the last state subscription, leaving only the file handler's
        // line.
        events.OnStateChange -= OnStateChange;
        heard.Clear();
        capture.Capture();
        Assert.Equal(new[] { Shot }, heard);
    }

    [Fact]
    public void RemovingAHandlerThatWasNeverAddedChangesNothing()
    {
        events.OnStateChange -= OnStateChange;
        events.OnFileWritten += OnFileWritten;
        events.OnStateChange -= OnStateChange;
        // A new lambda is a different delegate from any added, so the remove finds no match and
        // the added file handler still fires.
        events.OnFileWritten -= path => heard.Add("another " + path);
        capture.Capture();
        Assert.Equal(new[] { Shot }, heard);
    }

    [Fact]
    public void DisposingTheProviderUnsubscribesEveryHandler()
    {
        events.OnError += OnError;
        events.OnStateChange += OnStateChange;
        events.OnFileWritten += OnFileWritten;
        ((IDisposable)events).Dispose();
        // The provider's Dispose dropped all three subscriptions, so this capture reaches no
        // handler.
        capture.Capture();
        Assert.Empty(heard);
    }

    [Fact]
    public void AfterTheLastHandlerGoesTheNextAddConnectsAgain()
    {
        events.OnError += OnError;
        // Removing the only OnError handler leaves no subscriptions, and the next add must still
        // deliver the two state events of a successful capture.
        events.OnError -= OnError;
        events.OnStateChange += OnStateChange;
        capture.Capture();
        Assert.Equal(new[] { "state scsBusy", "state scsSucceeded" }, heard);
    }
}
