// Captures into a file through the image-capture object and prints what its events tell.
// Usage: Example.exe <directory> <file name>
using System;
using System.Runtime.InteropServices;
using SNAGITLib;

static class Program
{
    // The image-capture class of the stand-in in stubs/.
    static readonly Guid ImageCaptureClsid = new Guid("66515380-9D0F-4D40-B6AA-EE46A5850BD4");

    static int Main(string[] args)
    {
        if (args.Length != 2)
        {
            Console.Error.WriteLine("usage: Example.exe <directory> <file name>");
            return 2;
        }
        var capture = (IImageCapture2)Activator.CreateInstance(Type.GetTypeFromCLSID(ImageCaptureClsid));

        // On Windows the CLR makes the events provider from this attribute when the object is cast
        // to _ICaptureEvents_Event; Mono lacks that part, so the caller does it.
        var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(
            typeof(_ICaptureEvents_Event), typeof(ComEventInterfaceAttribute));
        var events = (_ICaptureEvents_Event)Activator.CreateInstance(attribute.EventProvider, capture);
        _ICaptureEvents_OnStateChangeEventHandler onStateChange = state => Console.WriteLine("OnStateChange: " + state);
        _ICaptureEvents_OnFileWrittenEventHandler onFileWritten = path => Console.WriteLine("OnFileWritten: " + path);
        _ICaptureEvents_OnErrorEventHandler onError = error => Console.WriteLine("OnError: " + error);
        events.OnStateChange += onStateChange;
        events.OnFileWritten += onFileWritten;
        events.OnError += onError;

        capture.Output = snagImageOutput.sioFile;
        ImageFile file = capture.OutputImageFile;
        file.Directory = args[0];
        file.Filename = args[1];
        file.FileType = snagImageFileType.siftPNG;
        capture.Capture();

        Console.WriteLine("CaptureState: " + capture.CaptureState);
        Console.WriteLine("LastCaptureSucceeded: " + capture.LastCaptureSucceeded);
        Console.WriteLine("LastFileWritten: " + capture.LastFileWritten);
        Console.WriteLine("LastError: " + capture.LastError);

        events.OnStateChange -= onStateChange;
        events.OnFileWritten -= onFileWritten;
        events.OnError -= onError;
        return capture.LastCaptureSucceeded ? 0 : 1;
    }
}
