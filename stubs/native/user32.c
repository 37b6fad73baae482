/* Stand-in for user32.dll: the calls of the model (NativeAPI, DeviceChangeMonitoring), of
   eSettings.Library (window lookup and placement) and of the plug-in (LoadCursorFromFileW).
   - Window classes, windows and posted messages live in this library: a window belongs to the
     thread that created it, GetMessage blocks until a message for that thread (and window) is
     posted, and returns 0 for WM_QUIT or once the window it waits on is destroyed. A posted
     WM_CLOSE or WM_DESTROY ends the window after its procedure has seen it; SendMessage calls the
     procedure directly.
   - Device notifications: RegisterDeviceNotification watches devices.txt of the described machine
     (see devices.h) and posts WM_DEVICECHANGE with DBT_DEVICEARRIVAL or DBT_DEVICEREMOVECOMPLETE
     to the window when the number of present devices with the filter's interface class (or setup
     class) goes up or down.
   - GetSystemMetrics: SM_TABLETPC and SM_MEDIACENTER from os.txt (TabletPC, MediaCenter).
   - LoadCursorFromFileW reads a .cur file and makes an X cursor of it on the display, the handle
     Mono's Windows Forms uses for cursors.
   Errors go to errno, which Mono reports as the last Win32 error. */
#include "devices.h"
#include <X11/Xlib.h>
#include <dlfcn.h>
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define WM_CREATE 0x0001
#define WM_DESTROY 0x0002
#define WM_CLOSE 0x0010
#define WM_QUIT 0x0012
#define WM_NCCREATE 0x0081
#define WM_NCDESTROY 0x0082
#define WM_DEVICECHANGE 0x0219
#define DBT_DEVICEARRIVAL 0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004
#define DBT_DEVTYP_DEVICEINTERFACE 5
#define DEVICE_NOTIFY_ALL_INTERFACE_CLASSES 4
#define SM_TABLETPC 86
#define SM_MEDIACENTER 87
#define SWP_NOSIZE 0x0001
#define SWP_NOMOVE 0x0002
#define SWP_SHOWWINDOW 0x0040
#define SWP_HIDEWINDOW 0x0080
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_DATA 13
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INVALID_WINDOW_HANDLE 1400
#define ERROR_CANNOT_FIND_WND_CLASS 1407
#define ERROR_CLASS_ALREADY_EXISTS 1410
#define ERROR_CLASS_DOES_NOT_EXIST 1411
#define HWND_BASE 0x10000
#define HDEVNOTIFY_BASE 0x30000
#define MAX_CLASSES 64
#define MAX_WINDOWS 256
#define MAX_NOTIFY 64

typedef int (*WNDPROC)(int hwnd, int message, int wParam, int lParam);

typedef struct {
    unsigned int style;
    WNDPROC lpfnWndProc;
    int cbClsExtra;
    int cbWndExtra;
    void *hInstance;
    void *hIcon;
    void *hCursor;
    void *hbrBackground;
    const char *lpszMenuName;
    const char *lpszClassName;
} WNDCLASSA;

typedef struct {
    int x, y;
} POINT;

typedef struct {
    void *hwnd;
    unsigned int message;
    intptr_t wParam;
    intptr_t lParam;
    unsigned int time;
    POINT pt;
} MSG;

typedef struct {
    int dbcc_size;
    int dbcc_devicetype;
    int dbcc_reserved;
    dev_guid dbcc_classguid;
} DEV_BROADCAST_DEVICEINTERFACE;

typedef struct {
    int used;
    char name[256];
    WNDPROC proc;
    void *hInstance;
} wnd_class;

typedef struct {
    int used;
    int cls;
    char title[256];
    pthread_t thread;
    int show;
    int x, y, cx, cy;
} window;

typedef struct queued {
    struct queued *next;
    pthread_t thread;
    MSG msg;
} queued;

typedef struct {
    int used;
    int hwnd;
    int all;
    dev_guid guid;
    int count;
} notification;

static wnd_class classes[MAX_CLASSES];
static window windows[MAX_WINDOWS];
static notification notifications[MAX_NOTIFY];
static queued *queue;
static pthread_t quit_threads[MAX_WINDOWS];
static int nquit;
static int foreground;
static int watcher_started;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t posted = PTHREAD_COND_INITIALIZER;

static int fail(int error)
{
    errno = error;
    return 0;
}

static unsigned int tick(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_BOOTTIME, &ts);
    return (unsigned int)(ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

/* Window index of handle h, or -1 when no such window is alive (call with lock held). */
static int window_index(intptr_t h)
{
    intptr_t i = h - HWND_BASE;
    return (i >= 0 && i < MAX_WINDOWS && windows[i].used) ? (int)i : -1;
}

static WNDPROC window_proc(int w)
{
    return classes[windows[w].cls].proc;
}

static void post_locked(int hwnd, pthread_t thread, unsigned int message, intptr_t wParam, intptr_t lParam)
{
    queued *q = calloc(1, sizeof *q), **tail;
    q->thread = thread;
    q->msg.hwnd = (void *)(intptr_t)hwnd;
    q->msg.message = message;
    q->msg.wParam = wParam;
    q->msg.lParam = lParam;
    q->msg.time = tick();
    for (tail = &queue; *tail; tail = &(*tail)->next)
        ;
    *tail = q;
    pthread_cond_broadcast(&posted);
}

/* Frees the window and everything pointing at it (call with lock held). */
static void window_free_locked(int w)
{
    queued **p = &queue;
    int i, hwnd = HWND_BASE + w;
    windows[w].used = 0;
    while (*p) {
        if ((intptr_t)(*p)->msg.hwnd == hwnd) {
            queued *dead = *p;
            *p = dead->next;
            free(dead);
        } else p = &(*p)->next;
    }
    for (i = 0; i < MAX_NOTIFY; i++)
        if (notifications[i].used && notifications[i].hwnd == hwnd) notifications[i].used = 0;
    if (foreground == hwnd) foreground = 0;
    pthread_cond_broadcast(&posted);
}

/* Sends WM_DESTROY (unless the window is handling a posted one) and WM_NCDESTROY, then frees it. */
static int destroy_window(intptr_t hwnd, int sendDestroy)
{
    WNDPROC proc;
    int w;
    pthread_mutex_lock(&lock);
    if ((w = window_index(hwnd)) < 0) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_WINDOW_HANDLE);
    }
    proc = window_proc(w);
    pthread_mutex_unlock(&lock);
    if (proc && sendDestroy) proc((int)hwnd, WM_DESTROY, 0, 0);
    if (proc) proc((int)hwnd, WM_NCDESTROY, 0, 0);
    pthread_mutex_lock(&lock);
    if (window_index(hwnd) == w) window_free_locked(w);
    pthread_mutex_unlock(&lock);
    return 1;
}

unsigned short RegisterClass(const WNDCLASSA *wc)
{
    int i, slot = -1;
    if (!wc || !wc->lpszClassName || !wc->lpfnWndProc) return (unsigned short)fail(ERROR_INVALID_PARAMETER);
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CLASSES; i++) {
        if (classes[i].used && strcasecmp(classes[i].name, wc->lpszClassName) == 0) {
            pthread_mutex_unlock(&lock);
            return (unsigned short)fail(ERROR_CLASS_ALREADY_EXISTS);
        }
        if (!classes[i].used && slot < 0) slot = i;
    }
    if (slot < 0) {
        pthread_mutex_unlock(&lock);
        return (unsigned short)fail(ERROR_INVALID_PARAMETER);
    }
    classes[slot].used = 1;
    snprintf(classes[slot].name, sizeof classes[slot].name, "%s", wc->lpszClassName);
    classes[slot].proc = wc->lpfnWndProc;
    classes[slot].hInstance = wc->hInstance;
    pthread_mutex_unlock(&lock);
    return (unsigned short)(0xC000 + slot);
}

/* Windows still left of the class (their thread gone) are freed with it. */
int UnregisterClass(const char *className, void *hInstance)
{
    int i, w;
    (void)hInstance;
    if (!className) return fail(ERROR_CLASS_DOES_NOT_EXIST);
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_CLASSES; i++) {
        if (!classes[i].used || strcasecmp(classes[i].name, className) != 0) continue;
        for (w = 0; w < MAX_WINDOWS; w++)
            if (windows[w].used && windows[w].cls == i) window_free_locked(w);
        classes[i].used = 0;
        pthread_mutex_unlock(&lock);
        return 1;
    }
    pthread_mutex_unlock(&lock);
    return fail(ERROR_CLASS_DOES_NOT_EXIST);
}

void *CreateWindowEx(unsigned int exStyle, const char *className, const char *windowName, unsigned int style,
                     int x, int y, int width, int height, int parent, void *menu, void *hInstance, void *param)
{
    int i, c = -1, w = -1, hwnd;
    WNDPROC proc;
    (void)exStyle; (void)style; (void)parent; (void)menu; (void)hInstance; (void)param;
    pthread_mutex_lock(&lock);
    for (i = 0; className && i < MAX_CLASSES; i++)
        if (classes[i].used && strcasecmp(classes[i].name, className) == 0) c = i;
    for (i = 0; c >= 0 && i < MAX_WINDOWS && w < 0; i++)
        if (!windows[i].used) w = i;
    if (c < 0 || w < 0) {
        pthread_mutex_unlock(&lock);
        errno = c < 0 ? ERROR_CANNOT_FIND_WND_CLASS : ERROR_INVALID_PARAMETER;
        return NULL;
    }
    memset(&windows[w], 0, sizeof windows[w]);
    windows[w].used = 1;
    windows[w].cls = c;
    snprintf(windows[w].title, sizeof windows[w].title, "%s", windowName ? windowName : "");
    windows[w].thread = pthread_self();
    windows[w].x = x;
    windows[w].y = y;
    windows[w].cx = width;
    windows[w].cy = height;
    proc = classes[c].proc;
    hwnd = HWND_BASE + w;
    pthread_mutex_unlock(&lock);
    if (proc(hwnd, WM_NCCREATE, 0, 0) == 0 || proc(hwnd, WM_CREATE, 0, 0) == -1) {
        destroy_window(hwnd, 1);
        errno = ERROR_INVALID_PARAMETER;
        return NULL;
    }
    return (void *)(intptr_t)hwnd;
}

int DestroyWindow(void *hWnd)
{
    return destroy_window((intptr_t)hWnd, 1);
}

/* Returns whether the window was visible before. */
int ShowWindow(void *hWnd, int cmdShow)
{
    int w, was = 0;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)hWnd)) >= 0) {
        was = windows[w].show != 0;
        windows[w].show = cmdShow;
    }
    pthread_mutex_unlock(&lock);
    return was;
}

int ShowWindowAsync(void *hWnd, int cmdShow)
{
    int w;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)hWnd)) >= 0) windows[w].show = cmdShow;
    pthread_mutex_unlock(&lock);
    return w >= 0 ? 1 : fail(ERROR_INVALID_WINDOW_HANDLE);
}

/* SW_SHOWMINIMIZED, SW_MINIMIZE, SW_SHOWMINNOACTIVE or SW_FORCEMINIMIZE. */
int IsIconic(void *hWnd)
{
    int w, s = 0;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)hWnd)) >= 0) s = windows[w].show;
    pthread_mutex_unlock(&lock);
    return s == 2 || s == 6 || s == 7 || s == 11;
}

int SetForegroundWindow(void *hWnd)
{
    int w;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)hWnd)) >= 0) foreground = HWND_BASE + w;
    pthread_mutex_unlock(&lock);
    return w >= 0;
}

int SetWindowPos(void *hWnd, void *hWndInsertAfter, int x, int y, int cx, int cy, unsigned int flags)
{
    int w;
    (void)hWndInsertAfter;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)hWnd)) >= 0) {
        if (!(flags & SWP_NOMOVE)) {
            windows[w].x = x;
            windows[w].y = y;
        }
        if (!(flags & SWP_NOSIZE)) {
            windows[w].cx = cx;
            windows[w].cy = cy;
        }
        if (flags & SWP_SHOWWINDOW) windows[w].show = 5;
        if (flags & SWP_HIDEWINDOW) windows[w].show = 0;
    }
    pthread_mutex_unlock(&lock);
    return w >= 0 ? 1 : fail(ERROR_INVALID_WINDOW_HANDLE);
}

/* A null class or title matches any. */
intptr_t FindWindow(const char *className, const char *windowName)
{
    int w;
    intptr_t found = 0;
    pthread_mutex_lock(&lock);
    for (w = 0; w < MAX_WINDOWS && !found; w++) {
        if (!windows[w].used) continue;
        if (className && strcasecmp(classes[windows[w].cls].name, className) != 0) continue;
        if (windowName && strcmp(windows[w].title, windowName) != 0) continue;
        found = HWND_BASE + w;
    }
    pthread_mutex_unlock(&lock);
    return found;
}

/* A null window posts to the calling thread. */
int PostMessage(void *hWnd, int msg, int wParam, int lParam)
{
    int w;
    pthread_mutex_lock(&lock);
    if (!hWnd) {
        post_locked(0, pthread_self(), (unsigned int)msg, wParam, lParam);
        pthread_mutex_unlock(&lock);
        return 1;
    }
    if ((w = window_index((intptr_t)hWnd)) < 0) {
        pthread_mutex_unlock(&lock);
        return fail(ERROR_INVALID_WINDOW_HANDLE);
    }
    post_locked(HWND_BASE + w, windows[w].thread, (unsigned int)msg, wParam, lParam);
    pthread_mutex_unlock(&lock);
    return 1;
}

/* The window procedure runs at once on the calling thread, whichever thread owns the window. */
intptr_t SendMessage(void *hWnd, int msg, int wParam, int lParam)
{
    WNDPROC proc = NULL;
    int w;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)hWnd)) >= 0) proc = window_proc(w);
    pthread_mutex_unlock(&lock);
    if (!proc) return fail(ERROR_INVALID_WINDOW_HANDLE);
    return proc((int)(intptr_t)hWnd, msg, wParam, lParam);
}

void PostQuitMessage(int exitCode)
{
    (void)exitCode;
    pthread_mutex_lock(&lock);
    if (nquit < MAX_WINDOWS) quit_threads[nquit++] = pthread_self();
    pthread_cond_broadcast(&posted);
    pthread_mutex_unlock(&lock);
}

/* 1 with the next message of this thread (and window, when given), 0 for WM_QUIT or when the
   window waited on is gone. */
int GetMessage(MSG *msg, void *hWnd, unsigned int filterMin, unsigned int filterMax)
{
    pthread_t self = pthread_self();
    if (!msg) return -1;
    pthread_mutex_lock(&lock);
    for (;;) {
        queued **p;
        int i;
        for (i = 0; i < nquit; i++) {
            if (pthread_equal(quit_threads[i], self)) {
                quit_threads[i] = quit_threads[--nquit];
                memset(msg, 0, sizeof *msg);
                msg->message = WM_QUIT;
                pthread_mutex_unlock(&lock);
                return 0;
            }
        }
        for (p = &queue; *p; p = &(*p)->next) {
            queued *q = *p;
            if (!pthread_equal(q->thread, self)) continue;
            if (hWnd && q->msg.hwnd != hWnd) continue;
            if ((filterMin || filterMax) && (q->msg.message < filterMin || q->msg.message > filterMax)) continue;
            *p = q->next;
            *msg = q->msg;
            free(q);
            pthread_mutex_unlock(&lock);
            return msg->message == WM_QUIT ? 0 : 1;
        }
        if (hWnd && window_index((intptr_t)hWnd) < 0) {
            memset(msg, 0, sizeof *msg);
            pthread_mutex_unlock(&lock);
            return 0;
        }
        pthread_cond_wait(&posted, &lock);
    }
}

/* No key messages are queued here, so there is nothing to translate. */
int TranslateMessage(const MSG *msg)
{
    (void)msg;
    return 0;
}

intptr_t DispatchMessage(const MSG *msg)
{
    WNDPROC proc = NULL;
    int w, result;
    if (!msg || !msg->hwnd) return 0;
    pthread_mutex_lock(&lock);
    if ((w = window_index((intptr_t)msg->hwnd)) >= 0) proc = window_proc(w);
    pthread_mutex_unlock(&lock);
    if (!proc) return 0;
    result = proc((int)(intptr_t)msg->hwnd, (int)msg->message, (int)msg->wParam, (int)msg->lParam);
    if (msg->message == WM_CLOSE || msg->message == WM_DESTROY)
        destroy_window((intptr_t)msg->hwnd, msg->message == WM_CLOSE);
    return result;
}

int GetSystemMetrics(int index)
{
    switch (index) {
    case SM_TABLETPC: return (int)machine_get_int("os.txt", "TabletPC", 0);
    case SM_MEDIACENTER: return (int)machine_get_int("os.txt", "MediaCenter", 0);
    default: return 0;
    }
}

/* Present devices exposing the interface class g, or of setup class g; all present devices when
   all is set. */
static int count_devices(const dev_guid *g, int all)
{
    char line[DEV_LINE];
    int n, count = 0;
    for (n = 1; dev_line(n, line, sizeof line); n++)
        if (dev_present(line) && (all || dev_has_interface(line, g) || dev_in_class(line, g))) count++;
    return count;
}

static void *watch_devices(void *arg)
{
    char path[1024];
    struct stat last, now;
    (void)arg;
    machine_path("devices.txt", path, sizeof path);
    memset(&last, 0, sizeof last);
    stat(path, &last);
    for (;;) {
        int i;
        sleep(1);
        memset(&now, 0, sizeof now);
        stat(path, &now);
        if (now.st_mtim.tv_sec == last.st_mtim.tv_sec && now.st_mtim.tv_nsec == last.st_mtim.tv_nsec &&
            now.st_size == last.st_size)
            continue;
        last = now;
        for (i = 0; i < MAX_NOTIFY; i++) {
            notification n;
            int count, w;
            pthread_mutex_lock(&lock);
            n = notifications[i];
            pthread_mutex_unlock(&lock);
            if (!n.used) continue;
            count = count_devices(&n.guid, n.all);
            pthread_mutex_lock(&lock);
            if (notifications[i].used && notifications[i].hwnd == n.hwnd && (w = window_index(n.hwnd)) >= 0 &&
                count != n.count) {
                notifications[i].count = count;
                post_locked(n.hwnd, windows[w].thread, WM_DEVICECHANGE,
                            count > n.count ? DBT_DEVICEARRIVAL : DBT_DEVICEREMOVECOMPLETE, 0);
            }
            pthread_mutex_unlock(&lock);
        }
    }
    return NULL;
}

void *RegisterDeviceNotification(void *hRecipient, const DEV_BROADCAST_DEVICEINTERFACE *filter, unsigned int flags)
{
    int i, slot = -1, all = (flags & DEVICE_NOTIFY_ALL_INTERFACE_CLASSES) != 0;
    int count;
    pthread_t tid;
    if (!filter || filter->dbcc_devicetype != DBT_DEVTYP_DEVICEINTERFACE) {
        errno = ERROR_INVALID_DATA;
        return NULL;
    }
    count = count_devices(&filter->dbcc_classguid, all);
    pthread_mutex_lock(&lock);
    if (window_index((intptr_t)hRecipient) < 0) {
        pthread_mutex_unlock(&lock);
        errno = ERROR_INVALID_HANDLE;
        return NULL;
    }
    for (i = 0; i < MAX_NOTIFY && slot < 0; i++)
        if (!notifications[i].used) slot = i;
    if (slot < 0) {
        pthread_mutex_unlock(&lock);
        errno = ERROR_INVALID_PARAMETER;
        return NULL;
    }
    notifications[slot].used = 1;
    notifications[slot].hwnd = (int)(intptr_t)hRecipient;
    notifications[slot].all = all;
    notifications[slot].guid = filter->dbcc_classguid;
    notifications[slot].count = count;
    if (!watcher_started && pthread_create(&tid, NULL, watch_devices, NULL) == 0) {
        pthread_detach(tid);
        watcher_started = 1;
    }
    pthread_mutex_unlock(&lock);
    return (void *)(intptr_t)(HDEVNOTIFY_BASE + slot);
}

int UnregisterDeviceNotification(void *handle)
{
    intptr_t i = (intptr_t)handle - HDEVNOTIFY_BASE;
    int ok = 0;
    pthread_mutex_lock(&lock);
    if (i >= 0 && i < MAX_NOTIFY && notifications[i].used) {
        notifications[i].used = 0;
        ok = 1;
    }
    pthread_mutex_unlock(&lock);
    return ok ? 1 : fail(ERROR_INVALID_HANDLE);
}

/* ---- Cursors: .cur file to an X cursor (libX11 is loaded at run time, as Mono does). ---- */
static Display *(*pXOpenDisplay)(const char *);
static Window (*pXDefaultRootWindow)(Display *);
static Pixmap (*pXCreateBitmapFromData)(Display *, Drawable, const char *, unsigned int, unsigned int);
static Cursor (*pXCreatePixmapCursor)(Display *, Pixmap, Pixmap, XColor *, XColor *, unsigned int, unsigned int);
static int (*pXFreePixmap)(Display *, Pixmap);
static int (*pXSync)(Display *, Bool);
static Display *display;

/* The connection stays open: the server keeps a client's cursors only while it is connected. */
static Display *cursor_display(void)
{
    void *x11;
    if (display) return display;
    if (!(x11 = dlopen("libX11.so.6", RTLD_NOW | RTLD_GLOBAL))) return NULL;
    pXOpenDisplay = (Display *(*)(const char *))dlsym(x11, "XOpenDisplay");
    pXDefaultRootWindow = (Window (*)(Display *))dlsym(x11, "XDefaultRootWindow");
    pXCreateBitmapFromData = (Pixmap (*)(Display *, Drawable, const char *, unsigned int, unsigned int))dlsym(x11, "XCreateBitmapFromData");
    pXCreatePixmapCursor = (Cursor (*)(Display *, Pixmap, Pixmap, XColor *, XColor *, unsigned int, unsigned int))dlsym(x11, "XCreatePixmapCursor");
    pXFreePixmap = (int (*)(Display *, Pixmap))dlsym(x11, "XFreePixmap");
    pXSync = (int (*)(Display *, Bool))dlsym(x11, "XSync");
    if (!pXOpenDisplay || !pXDefaultRootWindow || !pXCreateBitmapFromData || !pXCreatePixmapCursor || !pXFreePixmap || !pXSync)
        return NULL;
    display = pXOpenDisplay(NULL);
    return display;
}

static unsigned int rd16(const unsigned char *p) { return p[0] | (p[1] << 8); }
static unsigned int rd32(const unsigned char *p) { return p[0] | (p[1] << 8) | (p[2] << 16) | ((unsigned int)p[3] << 24); }

/* Path from UTF-16 into UTF-8 with '/' for '\'. */
static void path_from_utf16(const unsigned short *w, char *out, size_t size)
{
    size_t n = 0;
    for (; *w && n + 4 < size; w++) {
        unsigned int c = *w;
        if (c >= 0xD800 && c < 0xDC00 && w[1] >= 0xDC00 && w[1] < 0xE000) c = 0x10000 + ((c - 0xD800) << 10) + (*++w - 0xDC00);
        if (c == '\\') c = '/';
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = (char)(0xC0 | (c >> 6)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { out[n++] = (char)(0xE0 | (c >> 12)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
        else { out[n++] = (char)(0xF0 | (c >> 18)); out[n++] = (char)(0x80 | ((c >> 12) & 0x3F)); out[n++] = (char)(0x80 | ((c >> 6) & 0x3F)); out[n++] = (char)(0x80 | (c & 0x3F)); }
    }
    out[n] = 0;
}

/* Dark pixels of the image become the cursor's black, light ones its white; the AND mask (or the
   alpha of a 32-bit image) gives the shape. */
void *LoadCursorFromFileW(const unsigned short *fileName)
{
    char path[4096];
    unsigned char *data = NULL, *img, *src = NULL, *mask = NULL;
    long len;
    unsigned int count, i, best = 0, bestSize = 0, w, h, bpp, xorStride, andStride, colors, x, y, hotX, hotY;
    const unsigned char *palette, *xorBits, *andBits;
    FILE *f;
    Display *dpy;
    Cursor cursor = 0;
    if (!fileName) return (void *)(intptr_t)fail(ERROR_INVALID_PARAMETER);
    path_from_utf16(fileName, path, sizeof path);
    if (!(f = fopen(path, "rb"))) return (void *)(intptr_t)fail(ERROR_FILE_NOT_FOUND);
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    fseek(f, 0, SEEK_SET);
    data = malloc(len > 0 ? len : 1);
    if (len < 6 || fread(data, 1, len, f) != (size_t)len) len = 0;
    fclose(f);
    count = len >= 6 ? rd16(data + 4) : 0;
    if (len < 6 || rd16(data) != 0 || (rd16(data + 2) != 1 && rd16(data + 2) != 2) || count == 0 || 6 + 16 * count > (unsigned long)len)
        goto bad;
    for (i = 0; i < count; i++)
        if (rd32(data + 6 + 16 * i + 8) >= bestSize) {
            bestSize = rd32(data + 6 + 16 * i + 8);
            best = i;
        }
    hotX = rd16(data + 6 + 16 * best + 4);
    hotY = rd16(data + 6 + 16 * best + 6);
    if (rd16(data + 2) == 1) hotX = hotY = 0;
    if ((unsigned long)rd32(data + 6 + 16 * best + 12) + bestSize > (unsigned long)len || bestSize < 40) goto bad;
    img = data + rd32(data + 6 + 16 * best + 12);
    if (rd32(img) != 40) goto bad;                      /* BITMAPINFOHEADER only, no PNG images */
    w = rd32(img + 4);
    h = rd32(img + 8) / 2;
    bpp = rd16(img + 14);
    if (w == 0 || h == 0 || w > 256 || h > 256 || (bpp != 1 && bpp != 4 && bpp != 8 && bpp != 24 && bpp != 32)) goto bad;
    colors = bpp <= 8 ? (rd32(img + 32) ? rd32(img + 32) : 1u << bpp) : 0;
    palette = img + 40;
    xorBits = palette + 4 * colors;
    xorStride = ((w * bpp + 31) / 32) * 4;
    andBits = xorBits + xorStride * h;
    andStride = ((w + 31) / 32) * 4;
    if ((unsigned long)(andBits - img) + andStride * h > bestSize) goto bad;
    src = calloc(1, ((w + 7) / 8) * h);
    mask = calloc(1, ((w + 7) / 8) * h);
    for (y = 0; y < h; y++) {
        const unsigned char *row = xorBits + xorStride * (h - 1 - y), *arow = andBits + andStride * (h - 1 - y);
        for (x = 0; x < w; x++) {
            unsigned int r, g, b, opaque = !(arow[x / 8] & (0x80 >> (x % 8)));
            if (bpp <= 8) {
                unsigned int idx = bpp == 8 ? row[x] : bpp == 4 ? (row[x / 2] >> ((x % 2) ? 0 : 4)) & 15 : (row[x / 8] >> (7 - x % 8)) & 1;
                const unsigned char *c = palette + 4 * (idx < colors ? idx : 0);
                b = c[0]; g = c[1]; r = c[2];
            } else {
                const unsigned char *c = row + x * (bpp / 8);
                b = c[0]; g = c[1]; r = c[2];
                if (bpp == 32 && opaque) opaque = c[3] >= 128;
            }
            if (opaque) mask[y * ((w + 7) / 8) + x / 8] |= 1 << (x % 8);
            if (opaque && (r * 299 + g * 587 + b * 114) / 1000 < 128) src[y * ((w + 7) / 8) + x / 8] |= 1 << (x % 8);
        }
    }
    if ((dpy = cursor_display())) {
        Window root = pXDefaultRootWindow(dpy);
        Pixmap ps = pXCreateBitmapFromData(dpy, root, (const char *)src, w, h);
        Pixmap pm = pXCreateBitmapFromData(dpy, root, (const char *)mask, w, h);
        XColor black, white;
        memset(&black, 0, sizeof black);
        memset(&white, 0, sizeof white);
        white.red = white.green = white.blue = 0xFFFF;
        black.flags = white.flags = DoRed | DoGreen | DoBlue;
        cursor = pXCreatePixmapCursor(dpy, ps, pm, &black, &white, hotX < w ? hotX : 0, hotY < h ? hotY : 0);
        pXFreePixmap(dpy, ps);
        pXFreePixmap(dpy, pm);
        pXSync(dpy, False);
    }
    free(src);
    free(mask);
    free(data);
    if (!cursor) return (void *)(intptr_t)fail(ERROR_INVALID_HANDLE);
    return (void *)(uintptr_t)cursor;
bad:
    free(data);
    return (void *)(intptr_t)fail(ERROR_INVALID_DATA);
}
