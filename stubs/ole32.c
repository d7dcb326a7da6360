/*
 * Stand-in, not the real thing: the capture server's COM objects, and Windows' COM activation,
 * which Mono calls as ole32's CoCreateInstance. Neither exists on these machines. Built into
 * libole32.so, it answers Mono once its folder is on LD_LIBRARY_PATH.
 *
 * CoCreateInstance serves an image-capture object, a video-capture (recorder) object and the
 * auto-scroll options object; the exports at the end play a recording on a recorder object and
 * do the server's part with an output add-in. It captures no screen and records nothing: a
 * capture writes a blank placeholder file. Each object's vtables follow the declarations in
 * src/: IUnknown, IDispatch's four slots (E_NOTIMPL) for a dual interface, then the interface's
 * own slots in declaration order. A slot that nothing calls answers E_NOTIMPL.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef int32_t HRESULT;
typedef uint16_t WCHAR;
typedef WCHAR *BSTR;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define S_FALSE 1
#define E_NOTIMPL ((HRESULT) 0x80004001)
#define E_NOINTERFACE ((HRESULT) 0x80004002)
#define E_INVALIDARG ((HRESULT) 0x80070057)
#define REGDB_E_CLASSNOTREG ((HRESULT) 0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT) 0x80040200)
#define CONNECT_E_CANNOTCONNECT ((HRESULT) 0x80040202)

/* The classes this stand-in serves; the first two are its own, named in the README. */
#define CLSID_ImageCapture "66515380-9D0F-4D40-B6AA-EE46A5850BD4"
#define CLSID_VideoCapture "26A7268D-E5AD-405F-A268-15E812F518D0"
#define CLSID_AutoScrollOptionsClass "6F3BD431-761B-4E1D-B3FC-77964833BC04"

#define IID_IUnknown "00000000-0000-0000-C000-000000000046"
#define IID_IConnectionPointContainer "B196B284-BAB4-101A-B69C-00AA00341D07"
#define IID_IConnectionPoint "B196B286-BAB4-101A-B69C-00AA00341D07"
#define IID_IImageCapture "DBEB9C1E-B7A3-45F1-A2A6-E51B44E9CF50"
#define IID_IImageCapture2 "8ECB929E-9D1D-4E24-9F2A-029C54CE10B0"
#define IID_IImageFile2 "6174EB97-BC8D-45FA-9C31-859D262F8505"
#define IID_IAutoScrollOptions "4D5FEC93-8C23-4158-B717-029EF0EB6CEF"
#define IID_IAutoScrollOptions2 "8F2BDB20-9D10-4C30-A8C3-0FD3F0D21ACF"
#define IID__ICaptureEvents "672C0D4D-B96C-4817-B0F3-3D1094316E2E"
#define IID__IRecorderEvents "497688AE-A318-4B20-A26B-03AA3836CBAC"
#define IID_IComponent "3187C7C7-FF07-468C-9EA7-2C9EB3B2C782"
#define IID_SnagItOutputPreferences "4267CAC0-59A7-43D2-8D84-4BD79C396935"
#define IID_IComponentInitialize "38BE9739-AA26-4AB7-9C4B-9BA9B2EF9D92"
#define IID_IComponentWantsCategoryPreferences "4FF04FF7-C119-4BA9-980A-15E083E22642"
#define IID_IComponentTerminate "22526597-EF3E-4A41-875F-026F1CCBAC86"
#define IID_IOutput "56DF0C46-1EF6-4762-B917-08A7DC534968"
#define IID_IOutput2 "5892DFB0-8BA5-4BF8-995C-18FD33B826EA"

/* Enum values of src/SNAGITLib.cs that the stand-in uses. */
enum { sioFile = 0x2 };
enum { seNone = 0x0, seInvalidDirectory = 0x1 };
enum { scsIdle = 0x0, scsBusy = 0x1, scsSucceeded = 0x2, scsFailed = 0x3 };
enum { srErrInvalidRecordingRect = 0xA };
enum { srStateCounting = 0x0, srStateRecording = 0x1, srStateStopping = 0x3 };
enum { citLoad = 0x0 };
enum { cttUnload = 0x0 };

/* Event slots: the sink interfaces are dual, so their first method is slot 7. */
enum { OnError = 7, OnStateChange, OnFileWritten };
enum { OnAudioVolumeLevel = 7, OnRecorderError, OnRecorderStateChange, OnMuteDeviceChanged,
       OnMuteSystemAudioChanged, OnSelectedRecordingRegion };

typedef struct Obj Obj;
/* What an interface pointer points at: its vtable, and the object it belongs to. */
typedef struct { void **vtbl; Obj *obj; } Iface;
typedef struct { uint32_t cookie; void *sink; } Sink;

/* One struct for every kind of object; each kind uses its own fields. */
struct Obj {
    /* [0] is the object's IUnknown and main interface, [1] its IConnectionPointContainer and
       [2] its connection point, which keeps no count of its own. */
    Iface itf[3];
    const char *iids[2][3];       /* what itf[0] and itf[1] answer besides IUnknown */
    uint32_t refs;
    const char *events;           /* the IID of the connection point's sinks */
    Sink *sinks;
    int nsinks;
    uint32_t lastcookie;
    int32_t input, output, error, state;   /* image capture */
    BSTR lastfile;
    Obj *file;
    int32_t filetype;                      /* image file */
    BSTR directory, filename;
    int32_t method, delay, start;          /* auto-scroll options */
    int16_t foreground;
    int16_t mutedevice, mutesystem;        /* recorder, as VARIANT_BOOL */
};

static void *plain_vtbl[7], *recorder_vtbl[7], *capture_vtbl[45], *file_vtbl[29], *scroll_vtbl[15],
    *container_vtbl[5], *point_vtbl[8];

static GUID guid(const char *text)
{
    GUID g;
    sscanf(text, "%8x-%4hx-%4hx-%2hhx%2hhx-%2hhx%2hhx%2hhx%2hhx%2hhx%2hhx", &g.d1, &g.d2, &g.d3,
           &g.d4[0], &g.d4[1], &g.d4[2], &g.d4[3], &g.d4[4], &g.d4[5], &g.d4[6], &g.d4[7]);
    return g;
}

static int is(const GUID *g, const char *text)
{
    GUID t = guid(text);
    return memcmp(g, &t, sizeof t) == 0;
}

/* A BSTR as Mono makes one: the length in bytes, then the characters and a 0. */
static BSTR bstr(const WCHAR *chars, size_t n)
{
    uint32_t *block = malloc(4 + 2 * n + 2);
    block[0] = (uint32_t) (2 * n);
    memcpy(block + 1, chars, 2 * n);
    ((WCHAR *) (block + 1))[n] = 0;
    return (BSTR) (block + 1);
}

static size_t bstrlen(BSTR b) { return b ? ((uint32_t *) b)[-1] / 2 : 0; }
static BSTR bstrcopy(BSTR b) { return b ? bstr(b, bstrlen(b)) : NULL; }
static void bstrfree(BSTR b) { if (b) free((uint32_t *) b - 1); }

/* UTF-16 to UTF-8, for the file system; the result is the caller's to free. */
static char *utf8(BSTR b)
{
    size_t n = bstrlen(b), o = 0;
    char *out = malloc(3 * n + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t c = b[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && b[i + 1] >= 0xDC00 && b[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (b[++i] - 0xDC00);
        if (c < 0x80) out[o++] = (char) c;
        else if (c < 0x800) { out[o++] = (char) (0xC0 | c >> 6); out[o++] = (char) (0x80 | (c & 0x3F)); }
        else if (c < 0x10000) {
            out[o++] = (char) (0xE0 | c >> 12); out[o++] = (char) (0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char) (0x80 | (c & 0x3F));
        } else {
            out[o++] = (char) (0xF0 | c >> 18); out[o++] = (char) (0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char) (0x80 | ((c >> 6) & 0x3F)); out[o++] = (char) (0x80 | (c & 0x3F));
        }
    }
    out[o] = 0;
    return out;
}

/* Calls slot `slot` of a foreign interface pointer. Every argument is passed in a register,
   where a method taking fewer of them reads only its own. */
typedef HRESULT (*Method)(void *, intptr_t, intptr_t, intptr_t, intptr_t);
static HRESULT call(void *itf, int slot, intptr_t a, intptr_t b, intptr_t c, intptr_t d)
{
    return ((Method) (*(void ***) itf)[slot])(itf, a, b, c, d);
}

static void *ask(void *unknown, const char *iid)
{
    GUID g = guid(iid);
    void *itf = NULL;
    return call(unknown, 0, (intptr_t) &g, (intptr_t) &itf, 0, 0) < 0 ? NULL : itf;
}

static void release(void *itf) { call(itf, 2, 0, 0, 0, 0); }

/* IUnknown */

static uint32_t AddRef(Iface *self) { return __atomic_add_fetch(&self->obj->refs, 1, __ATOMIC_SEQ_CST); }

static uint32_t Release(Iface *self)
{
    Obj *o = self->obj;
    uint32_t refs = __atomic_sub_fetch(&o->refs, 1, __ATOMIC_SEQ_CST);
    if (refs == 0) {
        for (int i = 0; i < o->nsinks; i++)
            release(o->sinks[i].sink);
        free(o->sinks);
        if (o->file)
            Release(&o->file->itf[0]);
        bstrfree(o->lastfile);
        bstrfree(o->directory);
        bstrfree(o->filename);
        free(o);
    }
    return refs;
}

static HRESULT QueryInterface(Iface *self, const GUID *iid, void **out)
{
    Obj *o = self->obj;
    *out = is(iid, IID_IUnknown) ? &o->itf[0] : NULL;
    for (int i = 0; i < 2 && !*out; i++)
        for (int j = 0; j < 3 && o->iids[i][j] && !*out; j++)
            if (is(iid, o->iids[i][j]))
                *out = &o->itf[i];
    if (!*out)
        return E_NOINTERFACE;
    AddRef(self);
    return S_OK;
}

static HRESULT NotImplemented(void) { return E_NOTIMPL; }

static Obj *create(void **vtbl, const char *iid1, const char *iid2)
{
    Obj *o = calloc(1, sizeof *o);
    o->refs = 1;
    o->itf[0] = (Iface) { vtbl, o };
    o->iids[0][0] = iid1;
    o->iids[0][1] = iid2;
    return o;
}

/* Connection points */

static void fire(Obj *o, int slot, intptr_t a, intptr_t b, intptr_t c, intptr_t d)
{
    for (int i = 0; i < o->nsinks; i++)
        call(o->sinks[i].sink, slot, a, b, c, d);
}

static void add_connection_point(Obj *o, const char *events)
{
    o->events = events;
    o->itf[1] = (Iface) { container_vtbl, o };
    o->iids[1][0] = IID_IConnectionPointContainer;
    o->itf[2] = (Iface) { point_vtbl, o };
}

static HRESULT FindConnectionPoint(Iface *self, const GUID *iid, void **out)
{
    *out = NULL;
    if (!is(iid, self->obj->events))
        return CONNECT_E_NOCONNECTION;
    *out = &self->obj->itf[2];
    AddRef(self);
    return S_OK;
}

static HRESULT PointQueryInterface(Iface *self, const GUID *iid, void **out)
{
    *out = NULL;
    if (!is(iid, IID_IUnknown) && !is(iid, IID_IConnectionPoint))
        return E_NOINTERFACE;
    *out = self;
    AddRef(self);
    return S_OK;
}

static HRESULT Advise(Iface *self, void *unknown, uint32_t *cookie)
{
    Obj *o = self->obj;
    void *sink = ask(unknown, o->events);
    *cookie = 0;
    if (!sink)
        return CONNECT_E_CANNOTCONNECT;
    o->sinks = realloc(o->sinks, (o->nsinks + 1) * sizeof *o->sinks);
    o->sinks[o->nsinks++] = (Sink) { *cookie = ++o->lastcookie, sink };
    return S_OK;
}

static HRESULT Unadvise(Iface *self, uint32_t cookie)
{
    Obj *o = self->obj;
    for (int i = 0; i < o->nsinks; i++)
        if (o->sinks[i].cookie == cookie) {
            void *sink = o->sinks[i].sink;
            memmove(&o->sinks[i], &o->sinks[i + 1], (--o->nsinks - i) * sizeof *o->sinks);
            release(sink);
            return S_OK;
        }
    return CONNECT_E_NOCONNECTION;
}

/* Properties kept in a field of the object. */
#define PROPERTY(type, name, field) \
    static HRESULT get_##name(Iface *self, type *value) { *value = self->obj->field; return S_OK; } \
    static HRESULT put_##name(Iface *self, type value) { self->obj->field = value; return S_OK; }

#define BSTR_PROPERTY(name, field) \
    static HRESULT get_##name(Iface *self, BSTR *value) { *value = bstrcopy(self->obj->field); return S_OK; } \
    static HRESULT put_##name(Iface *self, BSTR value) \
    { bstrfree(self->obj->field); self->obj->field = bstrcopy(value); return S_OK; }

/* The image file: IImageFile2 */

static const char *const extensions[] = {
    [0x0] = "bmp", [0x2] = "tif", [0x3] = "jpg", [0x4] = "gif", [0x5] = "png", [0x6] = "tga",
    [0x7] = "ras", [0x9] = "wmf", [0xB] = "eps", [0x11] = "bmp", [0x12] = "wfx", [0x13] = "emf",
    [0x14] = "wpg", [0x15] = "psd", [0x16] = "ico", [0x17] = "cur", [0x18] = "pdf", [0x19] = "snag",
    [0x1B] = "mht",
};
#define NEXTENSIONS ((int32_t) (sizeof extensions / sizeof *extensions))

static HRESULT get_FileType(Iface *self, int32_t *value) { *value = self->obj->filetype; return S_OK; }

static HRESULT put_FileType(Iface *self, int32_t value)
{
    if (value < 0 || value >= NEXTENSIONS || !extensions[value])
        return E_INVALIDARG;
    self->obj->filetype = value;
    return S_OK;
}

BSTR_PROPERTY(Filename, filename)
BSTR_PROPERTY(Directory, directory)

/* The image capture: IImageCapture, IImageCapture2 */

PROPERTY(int32_t, Input, input)
PROPERTY(int32_t, Output, output)

static void set_state(Obj *o, int32_t state)
{
    o->state = state;
    fire(o, OnStateChange, state, 0, 0, 0);
}

static HRESULT Capture(Iface *self)
{
    Obj *o = self->obj, *f = o->file;
    o->error = seNone;
    set_state(o, scsBusy);
    if (o->output & sioFile) {
        static const WCHAR slash = '/', dot = '.';
        const char *ext = extensions[f->filetype];
        size_t nd = bstrlen(f->directory), nf = bstrlen(f->filename), ne = strlen(ext);
        WCHAR *chars = malloc(2 * (nd + nf + ne + 2));
        memcpy(chars, f->directory, 2 * nd);
        memcpy(chars + nd, &slash, 2);
        memcpy(chars + nd + 1, f->filename, 2 * nf);
        memcpy(chars + nd + 1 + nf, &dot, 2);
        for (size_t i = 0; i < ne; i++)
            chars[nd + nf + 2 + i] = (WCHAR) ext[i];
        BSTR path = bstr(chars, nd + nf + ne + 2);
        free(chars);
        char *dir = utf8(f->directory), *file = utf8(path);
        struct stat st;
        FILE *written = stat(dir, &st) == 0 && S_ISDIR(st.st_mode) ? fopen(file, "wb") : NULL;
        free(dir);
        free(file);
        if (!written) {
            bstrfree(path);
            o->error = seInvalidDirectory;
            fire(o, OnError, o->error, 0, 0, 0);
            set_state(o, scsFailed);
            return S_OK;
        }
        fclose(written);
        bstrfree(o->lastfile);
        o->lastfile = path;
        fire(o, OnFileWritten, (intptr_t) path, 0, 0, 0);
    }
    set_state(o, scsSucceeded);
    return S_OK;
}

static HRESULT get_OutputImageFile(Iface *self, void **value)
{
    *value = &self->obj->file->itf[0];
    AddRef(*value);
    return S_OK;
}

static HRESULT get_LastError(Iface *self, int32_t *value) { *value = self->obj->error; return S_OK; }

static HRESULT get_IsCaptureDone(Iface *self, int16_t *value)
{
    *value = self->obj->state == scsSucceeded || self->obj->state == scsFailed ? -1 : 0;
    return S_OK;
}

static HRESULT get_LastFileWritten(Iface *self, BSTR *value) { *value = bstrcopy(self->obj->lastfile); return S_OK; }
static HRESULT get_CaptureState(Iface *self, int32_t *value) { *value = self->obj->state; return S_OK; }

static HRESULT get_LastCaptureSucceeded(Iface *self, int16_t *value)
{
    *value = self->obj->state == scsSucceeded ? -1 : 0;
    return S_OK;
}

/* The auto-scroll options: IAutoScrollOptions, IAutoScrollOptions2 and AutoScrollOptions share
   one vtable and one set of values. */

PROPERTY(int32_t, AutoScrollMethod, method)
PROPERTY(int16_t, ForegroundScrollingWindow, foreground)
PROPERTY(int32_t, Delay, delay)
PROPERTY(int32_t, StartingPosition, start)

/* Vtables */

#define SET(vtbl, slot, fn) (vtbl)[slot] = (void *) (fn)

static void fill(void **vtbl, int n)
{
    SET(vtbl, 0, QueryInterface);
    SET(vtbl, 1, AddRef);
    SET(vtbl, 2, Release);
    for (int i = 3; i < n; i++)
        SET(vtbl, i, NotImplemented);
}

__attribute__((constructor)) static void init(void)
{
    fill(plain_vtbl, 7);
    fill(recorder_vtbl, 7);
    fill(capture_vtbl, 45);
    SET(capture_vtbl, 7, Capture);
    SET(capture_vtbl, 8, get_Input);
    SET(capture_vtbl, 9, put_Input);
    SET(capture_vtbl, 10, get_Output);
    SET(capture_vtbl, 11, put_Output);
    SET(capture_vtbl, 36, get_OutputImageFile);
    SET(capture_vtbl, 39, get_LastError);
    SET(capture_vtbl, 40, get_IsCaptureDone);
    SET(capture_vtbl, 41, get_LastFileWritten);
    SET(capture_vtbl, 42, get_CaptureState);
    SET(capture_vtbl, 43, get_LastCaptureSucceeded);
    fill(file_vtbl, 29);
    SET(file_vtbl, 7, get_FileType);
    SET(file_vtbl, 8, put_FileType);
    SET(file_vtbl, 13, get_Filename);
    SET(file_vtbl, 14, put_Filename);
    SET(file_vtbl, 15, get_Directory);
    SET(file_vtbl, 16, put_Directory);
    fill(scroll_vtbl, 15);
    SET(scroll_vtbl, 7, get_AutoScrollMethod);
    SET(scroll_vtbl, 8, put_AutoScrollMethod);
    SET(scroll_vtbl, 9, get_ForegroundScrollingWindow);
    SET(scroll_vtbl, 10, put_ForegroundScrollingWindow);
    SET(scroll_vtbl, 11, get_Delay);
    SET(scroll_vtbl, 12, put_Delay);
    SET(scroll_vtbl, 13, get_StartingPosition);
    SET(scroll_vtbl, 14, put_StartingPosition);
    fill(container_vtbl, 5);
    SET(container_vtbl, 4, FindConnectionPoint);
    fill(point_vtbl, 8);
    SET(point_vtbl, 0, PointQueryInterface);
    SET(point_vtbl, 5, Advise);
    SET(point_vtbl, 6, Unadvise);
}

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    Obj *o;
    *out = NULL;
    if (is(clsid, CLSID_ImageCapture)) {
        o = create(capture_vtbl, IID_IImageCapture, IID_IImageCapture2);
        o->file = create(file_vtbl, IID_IImageFile2, NULL);
        add_connection_point(o, IID__ICaptureEvents);
    } else if (is(clsid, CLSID_VideoCapture)) {
        o = create(recorder_vtbl, NULL, NULL);
        add_connection_point(o, IID__IRecorderEvents);
    } else if (is(clsid, CLSID_AutoScrollOptionsClass)) {
        o = create(scroll_vtbl, IID_IAutoScrollOptions, IID_IAutoScrollOptions2);
    } else {
        return REGDB_E_CLASSNOTREG;
    }
    HRESULT hr = QueryInterface(&o->itf[0], iid, out);
    Release(&o->itf[0]);
    return hr;
}

/*
 * Plays a recording on a video-capture object, as the server does while a person records the
 * region (x, y, width, height) at the given audio level; each recording changes the device and
 * system-audio mute. An empty region is an error, and nothing is recorded.
 */
HRESULT StubPlayRecording(Iface *recorder, int32_t x, int32_t y, int32_t width, int32_t height, int32_t level)
{
    if (recorder->vtbl != recorder_vtbl)
        return E_INVALIDARG;
    Obj *o = recorder->obj;
    if (width <= 0 || height <= 0) {
        fire(o, OnRecorderError, srErrInvalidRecordingRect, 0, 0, 0);
        return S_OK;
    }
    fire(o, OnSelectedRecordingRegion, x, y, width, height);
    fire(o, OnRecorderStateChange, srStateCounting, 0, 0, 0);
    fire(o, OnRecorderStateChange, srStateRecording, 0, 0, 0);
    fire(o, OnAudioVolumeLevel, level, 0, 0, 0);
    o->mutedevice = (int16_t) ~o->mutedevice;
    fire(o, OnMuteDeviceChanged, o->mutedevice, 0, 0, 0);
    o->mutesystem = (int16_t) ~o->mutesystem;
    fire(o, OnMuteSystemAudioChanged, o->mutesystem, 0, 0, 0);
    fire(o, OnRecorderStateChange, srStateStopping, 0, 0, 0);
    return S_OK;
}

/*
 * The server's part with an output add-in, handed in as IUnknown. An interface that the add-in
 * does not answer is skipped: the call then returns S_FALSE.
 */
static HRESULT call_if(void *addin, const char *iid, int slot, intptr_t a, intptr_t b, intptr_t c)
{
    void *itf = ask(addin, iid);
    if (!itf)
        return S_FALSE;
    HRESULT hr = call(itf, slot, a, b, c, 0);
    release(itf);
    return hr;
}

HRESULT StubLoadAddIn(void *addin)
{
    Obj *host = create(plain_vtbl, NULL, NULL), *component = create(plain_vtbl, IID_IComponent, NULL);
    HRESULT hr = call_if(addin, IID_IComponentInitialize, 3, (intptr_t) &host->itf[0],
                         (intptr_t) &component->itf[0], citLoad);
    Release(&host->itf[0]);
    Release(&component->itf[0]);
    if (hr < 0)
        return hr;
    Obj *preferences = create(plain_vtbl, IID_SnagItOutputPreferences, NULL);
    HRESULT wants = call_if(addin, IID_IComponentWantsCategoryPreferences, 3,
                            (intptr_t) &preferences->itf[0], 0, 0);
    Release(&preferences->itf[0]);
    return wants < 0 ? wants : hr;
}

HRESULT StubOutput(void *addin) { return call_if(addin, IID_IOutput, 3, 0, 0, 0); }
HRESULT StubCancelOutput(void *addin) { return call_if(addin, IID_IOutput2, 4, 0, 0, 0); }
HRESULT StubToasterClicked(void *addin) { return call_if(addin, IID_IOutput2, 5, 0, 0, 0); }
HRESULT StubUnloadAddIn(void *addin) { return call_if(addin, IID_IComponentTerminate, 3, cttUnload, 0, 0); }
