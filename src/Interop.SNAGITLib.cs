/*
 * Binds a COM type library's capture and recorder event interfaces, and its auto-scroll settings,
 * to .NET types. Adding a handler to an event on _ICaptureEvents_Event or _IRecorderEvents_Event
 * reaches an event provider. The provider finds the connection point on the COM object once, wraps
 * the handler in a new sink object, advises the sink and keeps it in a list. The COM source then
 * calls the sink, which forwards the call to the one delegate it holds. Removing a handler
 * unadvises its sink, and removing the last one or disposing the provider releases the connection
 * point, so the next add looks it up again.
 */
namespace SNAGITLib {
    using System;
    
    
    /// <summary>
    /// Sink handed to the capture event connection point. The provider creates one per added
    /// handler and sets exactly one of the three delegate fields on it. Advise connects the sink to
    /// the whole interface, though, so the source calls all three methods on every sink, and each
    /// method forwards only if its own field is set. Example: with one OnError handler and one
    /// OnStateChange handler, an OnError event reaches both sinks, and only the first calls a
    /// handler.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _ICaptureEvents_SinkHelper : _ICaptureEvents {
        
        /// <summary>
        ///_ICaptureEvents::OnError
        ///</summary>
        public _ICaptureEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        ///_ICaptureEvents::OnStateChange
        ///</summary>
        public _ICaptureEvents_OnStateChangeEventHandler m_OnStateChangeDelegate;
        
        /// <summary>
        ///_ICaptureEvents::OnFileWritten
        ///</summary>
        public _ICaptureEvents_OnFileWrittenEventHandler m_OnFileWrittenDelegate;
        
        /// <summary>
        /// Cookie that Advise returned for this sink; Unadvise needs it to disconnect the sink. It
        /// stays 0 until the provider copies the value in right after Advise.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        ///_ICaptureEvents::OnError
        ///</summary>
        public void OnError(snagError error) {
            // A null delegate means this sink was advised for a different event, so the call ends
            // here and returns normally to the source without doing anything.
            if ((this.m_OnErrorDelegate != null)) {
                // The handler runs on the thread the COM call is delivered on. An exception it
                // throws goes back to the source as a failed call, not to the code that added the
                // handler.
                this.m_OnErrorDelegate(error);
                return;
            }
        }
        
        /// <summary>
        ///_ICaptureEvents::OnStateChange
        ///</summary>
        public void OnStateChange(snagCaptureState state) {
            // Forwards a state change only from the sink that carries an OnStateChange handler;
            // sinks for the other two events ignore it.
            if ((this.m_OnStateChangeDelegate != null)) {
                this.m_OnStateChangeDelegate(state);
                return;
            }
        }
        
        /// <summary>
        ///_ICaptureEvents::OnFileWritten
        ///</summary>
        public void OnFileWritten(string path) {
            // The path arrives as a managed string, already converted from the BSTR the source
            // passed, and is handed to the handler unchanged.
            if ((this.m_OnFileWrittenDelegate != null)) {
                this.m_OnFileWrittenDelegate(path);
                return;
            }
        }
        
        /// <summary>
        /// Internal, so only the providers in this assembly create sinks. The assignments spell out
        /// the defaults the fields would have anyway, and the sink stays inert until the provider
        /// fills in one delegate and the cookie.
        /// </summary>
        internal _ICaptureEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangeDelegate = null;
            this.m_OnFileWrittenDelegate = null;
        }
    }
    
    /// <summary>
    /// Connection-point client behind _ICaptureEvents_Event. It holds the COM object as a
    /// connection point container, finds the capture event connection point lazily on the first
    /// handler added, and keeps one advised sink per handler. Every add, remove and Dispose runs
    /// under lock(this), so the list and the connection point field change together.
    /// </summary>
    internal sealed class _ICaptureEvents_EventProvider : _ICaptureEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Used only by Init, each time the connection point has to be found again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised sinks, across all three events, in the order their handlers were added. It is
        /// null before the first add and again after the last remove or Dispose, and it is non-null
        /// whenever m_ConnectionPoint is.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Connection point for the capture event interface. Null doubles as the flag that tells
        /// add to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point and starts a fresh, empty sink list. Add calls it only
        /// while m_ConnectionPoint is null, which in this class means the list is null too, so
        /// replacing the list loses no advised sinks. If the container has no such connection
        /// point, the failed HRESULT surfaces as an exception, and the add that called Init adds
        /// nothing.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The interface id is built from sixteen bytes in the layout the Guid(byte[])
            // constructor reads. The connection point it finds must be for the interface the sink
            // implements; otherwise Advise fails when it asks the sink for that interface.
            System.Guid eventInterfaceId = new System.Guid(new byte[] {77, 13, 44, 103, 108, 185, 23, 72, 176, 243, 61, 16, 148, 49, 110, 46});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///_ICaptureEvents::OnError
        ///</summary>
        public event _ICaptureEvents_OnErrorEventHandler OnError {
            // Each add builds and advises a new sink, even for a handler already added. The same
            // handler added twice is therefore called twice per event and needs two removes.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _ICaptureEvents_SinkHelper oSink = new _ICaptureEvents_SinkHelper();
                    int dwCookie = 0;
                    // Advise gives the source a reference to the sink and returns the cookie. If
                    // it throws, the new sink is dropped before it reaches the list, while the
                    // connection point found by Init stays in place for the next add.
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    // Keeping the cookie on the sink lets remove and Dispose unadvise it without a
                    // separate lookup table.
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnErrorDelegate = value;
                    // The sink joins the list only after Advise succeeds, so every sink in the
                    // list holds a live cookie.
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Finds the first sink whose OnError delegate equals value, so of duplicate adds the
            // earliest is removed first. Delegate equality compares target and method, so a new
            // delegate made from the same instance method matches the one that was added. A
            // handler that was never added matches no sink and changes nothing.
            remove {
                lock(this) {
                    // The list is null before any add and after the last handler or Dispose has
                    // released the connection point; removing in that state does nothing.
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        // cnt is taken before the loop, but every match ends in break right after
                        // RemoveAt. The loop therefore never reads an index that the shrinking
                        // list has shifted.
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _ICaptureEvents_SinkHelper oSink = ((_ICaptureEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnErrorDelegate != null) 
                                        && oSink.m_OnErrorDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Disconnects this sink alone; the sinks of other handlers, for
                                // any of the three events, stay advised.
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // cnt is the count before RemoveAt. Example: with two sinks,
                                // removing one sees cnt 2 and keeps the connection point for the
                                // other. Removing that one sees cnt 1, which leaves the list
                                // empty, so the else branch tears everything down.
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    // Releases this wrapper's reference to the connection point
                                    // object that FindConnectionPoint handed out, instead of
                                    // waiting for the garbage collector.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Nulling both fields returns the provider to its state before
                                    // the first add: the next add calls Init, and a remove finds
                                    // the list null.
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_ICaptureEvents::OnStateChange
        ///</summary>
        public event _ICaptureEvents_OnStateChangeEventHandler OnStateChange {
            // Adds share one list and one connection point with the other two events. An
            // OnStateChange handler added after an OnError handler therefore reuses the connection
            // point found for it.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _ICaptureEvents_SinkHelper oSink = new _ICaptureEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnStateChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // cnt counts the sinks of all three events. Example: with one OnError and one
            // OnStateChange handler, removing the OnStateChange one sees cnt 2 and leaves the
            // connection point advised for the OnError sink.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _ICaptureEvents_SinkHelper oSink = ((_ICaptureEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Only m_OnStateChangeDelegate is compared, so the loop scans sinks
                            // made for OnError or OnFileWritten but passes over them.
                            if (((oSink.m_OnStateChangeDelegate != null) 
                                        && oSink.m_OnStateChangeDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_ICaptureEvents::OnFileWritten
        ///</summary>
        public event _ICaptureEvents_OnFileWrittenEventHandler OnFileWritten {
            // Same add path as the other two events; the new sink answers only OnFileWritten
            // calls, because only m_OnFileWrittenDelegate is set on it.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _ICaptureEvents_SinkHelper oSink = new _ICaptureEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnFileWrittenDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // A handler that was added to a different event matches no sink's OnFileWritten
            // delegate, so removing it here leaves everything advised.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _ICaptureEvents_SinkHelper oSink = ((_ICaptureEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnFileWrittenDelegate != null) 
                                        && oSink.m_OnFileWrittenDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only the cast happens here; no COM call is made until the first add. A container object
        /// that does not implement IConnectionPointContainer fails the cast with
        /// InvalidCastException.
        /// </summary>
        public _ICaptureEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        #region IDisposable Members
        
        /// <summary>
        /// Unadvises every sink still advised and releases the connection point, as removing the
        /// last handler does. The container is the caller's object and stays unreleased.
        /// </summary>
        public void Dispose() {
            // Takes the same lock as add and remove, so it cannot interleave with a handler change
            // on another thread.
            lock(this) {
                if ((this.m_ConnectionPoint != null)) {
                    // The list is non-null here, because Init sets it together with
                    // m_ConnectionPoint and every release nulls both.
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _ICaptureEvents_SinkHelper oSink = ((_ICaptureEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Unadvises each sink in list order without taking it out of the list; the
                        // whole list is dropped afterwards.
                        this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was connected. A second Dispose finds m_ConnectionPoint
            // null and only repeats this call.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
    
    /// <summary>
    /// Sink for the recorder event interface, built the same way as the capture sink. There is one
    /// per added handler, with one of its six delegate fields set. The source calls all six methods
    /// on every sink, and five of them return without doing anything.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _IRecorderEvents_SinkHelper : _IRecorderEvents {
        
        /// <summary>
        ///_IRecorderEvents::OnAudioVolumeLevel
        ///</summary>
        public _IRecorderEvents_OnAudioVolumeLevelEventHandler m_OnAudioVolumeLevelDelegate;
        
        /// <summary>
        ///_IRecorderEvents::OnRecorderError
        ///</summary>
        public _IRecorderEvents_OnRecorderErrorEventHandler m_OnRecorderErrorDelegate;
        
        /// <summary>
        ///_IRecorderEvents::OnRecorderStateChange
        ///</summary>
        public _IRecorderEvents_OnRecorderStateChangeEventHandler m_OnRecorderStateChangeDelegate;
        
        /// <summary>
        ///_IRecorderEvents::OnMuteDeviceChanged
        ///</summary>
        public _IRecorderEvents_OnMuteDeviceChangedEventHandler m_OnMuteDeviceChangedDelegate;
        
        /// <summary>
        ///_IRecorderEvents::OnMuteSystemAudioChanged
        ///</summary>
        public _IRecorderEvents_OnMuteSystemAudioChangedEventHandler m_OnMuteSystemAudioChangedDelegate;
        
        /// <summary>
        ///_IRecorderEvents::OnSelectedRecordingRegion
        ///</summary>
        public _IRecorderEvents_OnSelectedRecordingRegionEventHandler m_OnSelectedRecordingRegionDelegate;
        
        /// <summary>
        /// Cookie from Advise, which the recorder provider's remove and Dispose use to unadvise
        /// this sink.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        ///_IRecorderEvents::OnAudioVolumeLevel
        ///</summary>
        public void OnAudioVolumeLevel(int level) {
            // The level is passed through as the source sent it; it is neither range-checked nor
            // scaled here.
            if ((this.m_OnAudioVolumeLevelDelegate != null)) {
                this.m_OnAudioVolumeLevelDelegate(level);
                return;
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnRecorderError
        ///</summary>
        public void OnRecorderError(snagRecorderError error) {
            // Forwards the recorder error value; sinks created for other recorder events return
            // without action.
            if ((this.m_OnRecorderErrorDelegate != null)) {
                this.m_OnRecorderErrorDelegate(error);
                return;
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnRecorderStateChange
        ///</summary>
        public void OnRecorderStateChange(snagRecorderState state) {
            if ((this.m_OnRecorderStateChangeDelegate != null)) {
                this.m_OnRecorderStateChangeDelegate(state);
                return;
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnMuteDeviceChanged
        ///</summary>
        public void OnMuteDeviceChanged(bool muted) {
            // The two mute events have the same bool parameter but separate fields, so a device
            // mute change never reaches a system audio handler.
            if ((this.m_OnMuteDeviceChangedDelegate != null)) {
                this.m_OnMuteDeviceChangedDelegate(muted);
                return;
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnMuteSystemAudioChanged
        ///</summary>
        public void OnMuteSystemAudioChanged(bool muted) {
            if ((this.m_OnMuteSystemAudioChangedDelegate != null)) {
                this.m_OnMuteSystemAudioChangedDelegate(muted);
                return;
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnSelectedRecordingRegion
        ///</summary>
        public void OnSelectedRecordingRegion(int X, int Y, int Width, int Height) {
            // The four values are forwarded in the order X, Y, Width, Height without any check, so
            // a zero or negative width or height reaches the handler as sent.
            if ((this.m_OnSelectedRecordingRegionDelegate != null)) {
                this.m_OnSelectedRecordingRegionDelegate(X, Y, Width, Height);
                return;
            }
        }
        
        /// <summary>
        /// Like the capture sink, it is created only inside this assembly and stays inert until the
        /// provider sets the cookie and one delegate.
        /// </summary>
        internal _IRecorderEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnAudioVolumeLevelDelegate = null;
            this.m_OnRecorderErrorDelegate = null;
            this.m_OnRecorderStateChangeDelegate = null;
            this.m_OnMuteDeviceChangedDelegate = null;
            this.m_OnMuteSystemAudioChangedDelegate = null;
            this.m_OnSelectedRecordingRegionDelegate = null;
        }
    }
    
    /// <summary>
    /// Same scheme as _ICaptureEvents_EventProvider, applied to _IRecorderEvents. Each added
    /// handler gets one sink, the connection point is found on the first add, and it is released
    /// when the last sink is removed or the provider is disposed.
    /// </summary>
    internal sealed class _IRecorderEvents_EventProvider : _IRecorderEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Recorder event source, cast in the constructor and used only by Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// One advised sink per recorder handler, across all six events. It is null before the
        /// first add and after the last remove or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Recorder connection point; null means the next add must call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Same lookup as the capture provider's Init, but for the recorder interface id. A
        /// container without that connection point makes the add that called Init throw.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Sixteen bytes read by Guid(byte[]). They must identify the interface that
            // _IRecorderEvents_SinkHelper implements, or Advise will not accept the sinks.
            System.Guid eventInterfaceId = new System.Guid(new byte[] {174, 136, 118, 73, 24, 163, 32, 75, 162, 107, 3, 170, 56, 54, 203, 172});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventInterfaceId, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///_IRecorderEvents::OnAudioVolumeLevel
        ///</summary>
        public event _IRecorderEvents_OnAudioVolumeLevelEventHandler OnAudioVolumeLevel {
            // Each recorder handler, for any of the six events, adds one sink, and every sink
            // receives every recorder event. N handlers therefore mean N sink calls per event.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IRecorderEvents_SinkHelper oSink = new _IRecorderEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnAudioVolumeLevelDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Removes the first sink whose volume delegate equals value and unadvises it. When
            // that sink was the only recorder sink of any event, the connection point is released
            // as well.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnAudioVolumeLevelDelegate != null) 
                                        && oSink.m_OnAudioVolumeLevelDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                // Example: with a volume handler and an error handler added,
                                // removing the volume handler sees cnt 2 and breaks, which keeps
                                // the connection point for the error sink.
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnRecorderError
        ///</summary>
        public event _IRecorderEvents_OnRecorderErrorEventHandler OnRecorderError {
            // Shares the list and connection point with the other five recorder events; the first
            // add among all six calls Init.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IRecorderEvents_SinkHelper oSink = new _IRecorderEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnRecorderErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Duplicate adds of one error handler leave one sink per add, and each remove takes
            // out the earliest matching sink.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnRecorderErrorDelegate != null) 
                                        && oSink.m_OnRecorderErrorDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnRecorderStateChange
        ///</summary>
        public event _IRecorderEvents_OnRecorderStateChangeEventHandler OnRecorderStateChange {
            // The new sink answers only OnRecorderStateChange; the source's other five calls on it
            // return at once.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IRecorderEvents_SinkHelper oSink = new _IRecorderEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnRecorderStateChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // Matching uses m_OnRecorderStateChangeDelegate only, so removing a delegate that was
            // added to another recorder event changes nothing.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnRecorderStateChangeDelegate != null) 
                                        && oSink.m_OnRecorderStateChangeDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnMuteDeviceChanged
        ///</summary>
        public event _IRecorderEvents_OnMuteDeviceChangedEventHandler OnMuteDeviceChanged {
            // OnMuteDeviceChanged and OnMuteSystemAudioChanged take the same bool, yet each add
            // fills its own field, so a handler added to one event never receives the other.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IRecorderEvents_SinkHelper oSink = new _IRecorderEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnMuteDeviceChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnMuteDeviceChangedDelegate != null) 
                                        && oSink.m_OnMuteDeviceChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnMuteSystemAudioChanged
        ///</summary>
        public event _IRecorderEvents_OnMuteSystemAudioChangedEventHandler OnMuteSystemAudioChanged {
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IRecorderEvents_SinkHelper oSink = new _IRecorderEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnMuteSystemAudioChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnMuteSystemAudioChangedDelegate != null) 
                                        && oSink.m_OnMuteSystemAudioChangedDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IRecorderEvents::OnSelectedRecordingRegion
        ///</summary>
        public event _IRecorderEvents_OnSelectedRecordingRegionEventHandler OnSelectedRecordingRegion {
            // The region handler gets a sink like any other, and the four ints it later receives
            // come straight from the source's call.
            add {
                lock(this) {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    _IRecorderEvents_SinkHelper oSink = new _IRecorderEvents_SinkHelper();
                    int dwCookie = 0;
                    this.m_ConnectionPoint.Advise(oSink, out dwCookie);
                    oSink.m_dwCookie = dwCookie;
                    oSink.m_OnSelectedRecordingRegionDelegate = value;
                    this.m_aEventSinkHelpers.Add(oSink);
                }
            }
            // As with the other events, the connection point is released only when this sink was
            // the last of all recorder sinks, not merely the last region handler.
            remove {
                lock(this) {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int cnt = this.m_aEventSinkHelpers.Count;
                        for (int i = 0; (i < cnt); i = (i + 1)) {
                            _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((oSink.m_OnSelectedRecordingRegionDelegate != null) 
                                        && oSink.m_OnSelectedRecordingRegionDelegate.Equals(value))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                                if ((cnt > 1)) {
                                    break;
                                }
                                else {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only casts the container; the first COM call happens on the first add. A container of
        /// the wrong type fails here with InvalidCastException.
        /// </summary>
        public _IRecorderEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        #region IDisposable Members
        
        /// <summary>
        /// Unadvises every sink still advised and releases the connection point, as removing the
        /// last handler does. The container is the caller's object and stays unreleased.
        /// </summary>
        public void Dispose() {
            // Unadvises all recorder sinks under the same lock that add and remove take.
            lock(this) {
                if ((this.m_ConnectionPoint != null)) {
                    int cnt = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i = (i + 1)) {
                        _IRecorderEvents_SinkHelper oSink = ((_IRecorderEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(oSink.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Called even when no handler was ever added; a repeated Dispose does nothing more
            // than this.
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
    
    /// <summary>
    /// COM class for the auto-scroll settings. Because the class is ComImport, new
    /// AutoScrollOptionsClass() asks COM to create the object registered under this class Guid.
    /// Every extern member here has no managed body; the runtime forwards each call to the COM
    /// object's interfaces. A creation failure, such as an unregistered class, surfaces as an
    /// exception from new.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("6F3BD431-761B-4E1D-B3FC-77964833BC04")]
    public class AutoScrollOptionsClass : IAutoScrollOptions, AutoScrollOptions, IAutoScrollOptions2 {
        
        /// <summary>
        /// Serves both IAutoScrollOptions and AutoScrollOptions; the managed side passes the enum
        /// value to the COM object without checking it.
        /// </summary>
        public virtual extern snagAutoScrollMethod AutoScrollMethod {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        public virtual extern bool ForegroundScrollingWindow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Passed to the COM object as a plain int; nothing on the managed side limits its range.
        /// </summary>
        public virtual extern int Delay {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        public virtual extern snagAutoScrollStartingPosition StartingPosition {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// Explicit implementation for calls made through an IAutoScrollOptions2 reference. Those
        /// calls go through that interface's own vtable, while calls on the class or on
        /// IAutoScrollOptions use the public members above.
        /// </summary>
        extern snagAutoScrollMethod IAutoScrollOptions2.AutoScrollMethod {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        extern bool IAutoScrollOptions2.ForegroundScrollingWindow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        extern int IAutoScrollOptions2.Delay {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        extern snagAutoScrollStartingPosition IAutoScrollOptions2.StartingPosition {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
    }
    
    /// <summary>
    /// Redeclares its base's four properties with new, because a .NET interface does not lay out
    /// its base interface's members in its own COM vtable. Redeclaring them in base order gives
    /// IAutoScrollOptions2 the slots the COM interface has, and removing or reordering them would
    /// send every call to the wrong slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("8F2BDB20-9D10-4C30-A8C3-0FD3F0D21ACF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutoScrollOptions2 : IAutoScrollOptions {
        
        /// <summary>
        /// DispId 1 matches the base declaration, so late-bound calls by id reach this property
        /// through either interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        new snagAutoScrollMethod AutoScrollMethod {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        new bool ForegroundScrollingWindow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        new int Delay {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        new snagAutoScrollStartingPosition StartingPosition {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            set;
        }
    }
    
    /// <summary>
    /// Derives only from IUnknown, so calls go strictly through the vtable; the interface cannot be
    /// reached through IDispatch or by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("38BE9739-AA26-4AB7-9C4B-9BA9B2EF9D92")]
    public interface IComponentInitialize {
        
        /// <summary>
        /// The extension host comes in as a bare IUnknown object. The component is typed as
        /// IComponent, which declares no members, so using it requires a cast to another interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InitializeComponent([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object pExtensionHost, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IComponent pComponent, [System.Runtime.InteropServices.In()] componentInitializeType initType);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("22526597-EF3E-4A41-875F-026F1CCBAC86")]
    public interface IComponentTerminate {
        
        /// <summary>
        /// The only member; a failed HRESULT from the component becomes an exception for the
        /// managed caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void TerminateComponent(componentTerminateType termType);
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("4FF04FF7-C119-4BA9-980A-15E083E22642")]
    public interface IComponentWantsCategoryPreferences {
        
        /// <summary>
        /// The preferences are marshaled as an interface pointer typed SnagItOutputPreferences, an
        /// interface that declares no members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetComponentCategoryPreferences([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] SnagItOutputPreferences pIComponentCategoryPreferences);
    }
    
    /// <summary>
    /// Dual interface with one method. Being non-extensible, its IDispatch exposes only the members
    /// described here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DBEB9C1E-B7A3-45F1-A2A6-E51B44E9CF50")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IImageCapture {
        
        /// <summary>
        /// Takes and returns nothing; a failed HRESULT from the object becomes an exception for the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Capture();
    }
    
    /// <summary>
    /// The outgoing interface of the capture events, which _ICaptureEvents_SinkHelper implements.
    /// Its Guid is the one that _ICaptureEvents_EventProvider hands to FindConnectionPoint. Being
    /// dual, a source reaches a sink through the vtable (slot 7 + n) or through IDispatch by DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("672C0D4D-B96C-4817-B0F3-3D1094316E2E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface _ICaptureEvents {
        
        /// <summary>
        /// The source may call this method by DispId 1 or through its vtable slot, and
        /// _ICaptureEvents_SinkHelper.OnError answers both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnError([System.Runtime.InteropServices.In()] snagError error);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnStateChange([System.Runtime.InteropServices.In()] snagCaptureState state);
        
        /// <summary>
        /// The BStr attribute tells the marshaler to turn the source's BSTR into the managed string
        /// the sink receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnFileWritten([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string path);
    }
    
    /// <summary>
    /// Links this event interface to _ICaptureEvents and to _ICaptureEvents_EventProvider. When
    /// code adds a handler to one of these events on a COM object, the runtime creates the provider
    /// with that object as the container. ComVisible(false) keeps the interface from being exposed
    /// to COM.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_ICaptureEvents), typeof(_ICaptureEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _ICaptureEvents_Event {
        
        /// <summary>
        /// Each event here maps to the provider's event of the same name.
        /// </summary>
        event _ICaptureEvents_OnErrorEventHandler OnError;
        
        event _ICaptureEvents_OnStateChangeEventHandler OnStateChange;
        
        event _ICaptureEvents_OnFileWrittenEventHandler OnFileWritten;
    }
    
    /// <summary>
    /// These delegates' parameter lists match the _ICaptureEvents methods one for one, which lets
    /// the sink forward each call without conversion.
    /// </summary>
    public delegate void _ICaptureEvents_OnErrorEventHandler(snagError error);
    
    public delegate void _ICaptureEvents_OnStateChangeEventHandler(snagCaptureState state);
    
    public delegate void _ICaptureEvents_OnFileWrittenEventHandler(string path);
    
    /// <summary>
    /// The outgoing interface of the recorder events, which _IRecorderEvents_SinkHelper implements.
    /// Its Guid is the one that _IRecorderEvents_EventProvider hands to FindConnectionPoint.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("497688AE-A318-4B20-A26B-03AA3836CBAC")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsDual)]
    public interface _IRecorderEvents {
        
        /// <summary>
        /// The recorder methods take DispIds 1 through 6 in declaration order, and the sink helper
        /// implements them in that same order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void OnAudioVolumeLevel([System.Runtime.InteropServices.In()] int level);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void OnRecorderError([System.Runtime.InteropServices.In()] snagRecorderError error);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void OnRecorderStateChange([System.Runtime.InteropServices.In()] snagRecorderState state);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void OnMuteDeviceChanged([System.Runtime.InteropServices.In()] bool muted);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void OnMuteSystemAudioChanged([System.Runtime.InteropServices.In()] bool muted);
        
        /// <summary>
        /// The four ints are separate In parameters rather than a structure, so each is marshaled
        /// on its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void OnSelectedRecordingRegion([System.Runtime.InteropServices.In()] int X, [System.Runtime.InteropServices.In()] int Y, [System.Runtime.InteropServices.In()] int Width, [System.Runtime.InteropServices.In()] int Height);
    }
    
    /// <summary>
    /// The runtime uses _IRecorderEvents_EventProvider, with the COM object as container, for
    /// handlers added to these events on that object.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_IRecorderEvents), typeof(_IRecorderEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _IRecorderEvents_Event {
        
        event _IRecorderEvents_OnAudioVolumeLevelEventHandler OnAudioVolumeLevel;
        
        event _IRecorderEvents_OnRecorderErrorEventHandler OnRecorderError;
        
        event _IRecorderEvents_OnRecorderStateChangeEventHandler OnRecorderStateChange;
        
        event _IRecorderEvents_OnMuteDeviceChangedEventHandler OnMuteDeviceChanged;
        
        event _IRecorderEvents_OnMuteSystemAudioChangedEventHandler OnMuteSystemAudioChanged;
        
        /// <summary>
        /// Its delegate takes four ints in the order X, Y, Width, Height, matching the sink method.
        /// </summary>
        event _IRecorderEvents_OnSelectedRecordingRegionEventHandler OnSelectedRecordingRegion;
    }
    
    /// <summary>
    /// Each recorder delegate mirrors one _IRecorderEvents method, so the sink passes its arguments
    /// straight through.
    /// </summary>
    public delegate void _IRecorderEvents_OnAudioVolumeLevelEventHandler(int level);
    
    public delegate void _IRecorderEvents_OnRecorderErrorEventHandler(snagRecorderError error);
    
    public delegate void _IRecorderEvents_OnRecorderStateChangeEventHandler(snagRecorderState state);
    
    /// <summary>
    /// Two delegate types with the same bool signature. Because they are distinct types, a handler
    /// typed for one mute event cannot be added to the other without a compile error.
    /// </summary>
    public delegate void _IRecorderEvents_OnMuteDeviceChangedEventHandler(bool muted);
    
    public delegate void _IRecorderEvents_OnMuteSystemAudioChangedEventHandler(bool muted);
    
    public delegate void _IRecorderEvents_OnSelectedRecordingRegionEventHandler(int X, int Y, int Width, int Height);
    
    /// <summary>
    /// The first version of the auto-scroll settings. IAutoScrollOptions2 declares the same four
    /// properties again, in the same slots and with the same DispIds.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4D5FEC93-8C23-4158-B717-029EF0EB6CEF")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IAutoScrollOptions {
        
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        snagAutoScrollMethod AutoScrollMethod {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        bool ForegroundScrollingWindow {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(2)]
            set;
        }
        
        /// <summary>
        /// Delay is a plain int; this declaration fixes neither its unit nor its allowed range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int Delay {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(3)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        snagAutoScrollStartingPosition StartingPosition {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.In()]
            [System.Runtime.InteropServices.DispIdAttribute(4)]
            set;
        }
    }
    
    /// <summary>
    /// The class's own interface, IAutoScrollOptions under its Guid. CoClass lets a caller write
    /// new AutoScrollOptions(), which creates an AutoScrollOptionsClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4D5FEC93-8C23-4158-B717-029EF0EB6CEF")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(AutoScrollOptionsClass))]
    public interface AutoScrollOptions : IAutoScrollOptions {
    }
    
    /// <summary>
    /// The component object that the host hands to IComponentInitialize.InitializeComponent.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("3187C7C7-FF07-468C-9EA7-2C9EB3B2C782")]
    public interface IComponent {
    }
    
    /// <summary>
    /// The preferences object that the host hands to
    /// IComponentWantsCategoryPreferences.SetComponentCategoryPreferences.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4267CAC0-59A7-43D2-8D84-4BD79C396935")]
    public interface SnagItOutputPreferences {
    }
}
