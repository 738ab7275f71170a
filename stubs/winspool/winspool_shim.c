/*
 * libwinspool_shim.so: stand-in for the Windows spooler "winspool.drv" and for the vendor's
 * printer read-back DLL "RawData_Dll.dll" (DllWrapper.InitRawData/ClearRawData/ReadRawData/
 * ReadCancel), for running the program under Mono on Linux (dllmaps in App.config).
 *
 * Printers, their port and their online state come from CUPS (libcups). A job's bytes go directly
 * to the queue's socket:// device (TCP), not through cupsd, so that what the device answers can be
 * kept and handed out by ReadRawData (the stand-in for a bidirectional Windows port).
 * Strings: plain and ...A exports take UTF-8 char* (CharSet.Ansi/Auto under Mono); ...W exports
 * take UTF-16 (CharSet.Unicode). Errors are reported through errno (Mono's SetLastError).
 */
#include <cups/cups.h>
#include <errno.h>
#include <netdb.h>
#include <poll.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <time.h>
#include <unistd.h>

#define EXPORT __attribute__((visibility("default")))
typedef int BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;

#define ERROR_INVALID_HANDLE 6
#define ERROR_NOT_READY 21
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_LEVEL 124
#define ERROR_INVALID_PRINTER_NAME 1801
#define PRINTER_ATTRIBUTE_LOCAL 0x40
#define PRINTER_ATTRIBUTE_WORK_OFFLINE 0x400
#define PRINTER_STATUS_OFFLINE 0x80

typedef struct {
    char name[256];
    int fd;            /* connection to the device while a document is open, else -1 */
    DWORD job;
} PRINTER;

/* PRINTER_INFO_2, Win32 layout (13 pointers, 8 DWORDs) */
typedef struct {
    void *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode, *pSepFile, *pPrintProcessor, *pDatatype, *pParameters, *pSecurityDescriptor;
    DWORD Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2;

/* What the devices answered, per printer name, until ReadRawData takes it. */
#define BACK_PRINTERS 16
#define BACK_SIZE 8192
static struct { char name[256]; int len; unsigned char data[BACK_SIZE]; } back[BACK_PRINTERS];
static pthread_mutex_t back_lock = PTHREAD_MUTEX_INITIALIZER;
static DWORD next_job = 1;

static void utf16_to_utf8(const WCHAR *w, char *out, size_t size)
{
    size_t n = 0;
    while (w && *w && n + 4 < size) {
        uint32_t c = *w++;
        if (c >= 0xD800 && c < 0xDC00 && *w >= 0xDC00 && *w < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*w++ - 0xDC00);
        if (c < 0x80) out[n++] = (char)c;
        else if (c < 0x800) { out[n++] = 0xC0 | c >> 6; out[n++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[n++] = 0xE0 | c >> 12; out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xF0 | c >> 18; out[n++] = 0x80 | (c >> 12 & 0x3F); out[n++] = 0x80 | (c >> 6 & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

static cups_dest_t *find_dest(const char *name)
{
    return (name && *name) ? cupsGetNamedDest(CUPS_HTTP_DEFAULT, name, NULL) : NULL;
}

static BOOL open_printer(const char *name, void **handle)
{
    cups_dest_t *dest = find_dest(name);
    PRINTER *p;
    if (handle) *handle = NULL;
    if (!dest || !handle) {
        cupsFreeDests(dest ? 1 : 0, dest);
        errno = ERROR_INVALID_PRINTER_NAME;
        return 0;
    }
    cupsFreeDests(1, dest);
    p = calloc(1, sizeof *p);
    snprintf(p->name, sizeof p->name, "%s", name);
    p->fd = -1;
    *handle = p;
    return 1;
}

EXPORT BOOL OpenPrinterA(const char *name, void **handle, void *defaults)
{
    return open_printer(name, handle);
}

EXPORT BOOL OpenPrinter(const char *name, void **handle, void *defaults)
{
    return open_printer(name, handle);
}

EXPORT BOOL OpenPrinterW(const WCHAR *name, void **handle, void *defaults)
{
    char buf[256];
    utf16_to_utf8(name, buf, sizeof buf);
    return open_printer(name ? buf : NULL, handle);
}

/* Keeps what the device sent back for printer `name`; the oldest bytes go when the buffer is full. */
static void back_append(const char *name, const unsigned char *data, int len)
{
    int i, slot = -1;
    pthread_mutex_lock(&back_lock);
    for (i = 0; i < BACK_PRINTERS && slot < 0; i++)
        if (strcmp(back[i].name, name) == 0) slot = i;
    for (i = 0; i < BACK_PRINTERS && slot < 0; i++)
        if (back[i].name[0] == 0) { slot = i; snprintf(back[i].name, sizeof back[i].name, "%s", name); }
    if (slot >= 0 && len > 0) {
        if (len > BACK_SIZE) { data += len - BACK_SIZE; len = BACK_SIZE; }
        if (back[slot].len + len > BACK_SIZE) {
            int drop = back[slot].len + len - BACK_SIZE;
            memmove(back[slot].data, back[slot].data + drop, back[slot].len - drop);
            back[slot].len -= drop;
        }
        memcpy(back[slot].data + back[slot].len, data, len);
        back[slot].len += len;
    }
    pthread_mutex_unlock(&back_lock);
}

static DWORD start_doc(void *h)
{
    PRINTER *p = h;
    cups_dest_t *dest;
    const char *uri;
    char scheme[32], user[64], host[256], resource[256], service[16];
    int port = 0, fd = -1, rc;
    struct addrinfo hints = {0}, *ai = NULL;

    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    dest = find_dest(p->name);
    uri = dest ? cupsGetOption("device-uri", dest->num_options, dest->options) : NULL;
    if (uri && httpSeparateURI(HTTP_URI_CODING_ALL, uri, scheme, sizeof scheme, user, sizeof user,
                               host, sizeof host, &port, resource, sizeof resource) >= HTTP_URI_STATUS_OK
        && strcmp(scheme, "socket") == 0) {
        snprintf(service, sizeof service, "%d", port > 0 ? port : 9100);
        hints.ai_family = AF_UNSPEC;
        hints.ai_socktype = SOCK_STREAM;
        if (getaddrinfo(host, service, &hints, &ai) == 0) {
            fd = socket(ai->ai_family, SOCK_STREAM, 0);
            if (fd >= 0) {
                do rc = connect(fd, ai->ai_addr, ai->ai_addrlen); while (rc < 0 && errno == EINTR);
                if (rc < 0) { close(fd); fd = -1; }
            }
            freeaddrinfo(ai);
        }
    }
    cupsFreeDests(dest ? 1 : 0, dest);
    if (fd < 0) { errno = ERROR_NOT_READY; return 0; }
    if (p->fd >= 0) close(p->fd);
    p->fd = fd;
    pthread_mutex_lock(&back_lock);
    p->job = next_job++;
    pthread_mutex_unlock(&back_lock);
    return p->job;
}

EXPORT DWORD StartDocPrinterA(void *h, DWORD level, void *docinfo) { return start_doc(h); }
EXPORT DWORD StartDocPrinter(void *h, DWORD level, void *docinfo) { return start_doc(h); }
EXPORT DWORD StartDocPrinterW(void *h, DWORD level, void *docinfo) { return start_doc(h); }

EXPORT BOOL StartPagePrinter(void *h) { return h != NULL; }
EXPORT BOOL EndPagePrinter(void *h) { return h != NULL; }

EXPORT BOOL WritePrinter(void *h, const void *buf, DWORD cb, DWORD *written)
{
    PRINTER *p = h;
    DWORD done = 0;
    if (written) *written = 0;
    if (!p || p->fd < 0) { errno = ERROR_INVALID_HANDLE; return 0; }
    while (done < cb) {
        ssize_t n = send(p->fd, (const char *)buf + done, cb - done, MSG_NOSIGNAL);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) { if (written) *written = done; errno = ERROR_NOT_READY; return 0; }
        done += n;
    }
    if (written) *written = done;
    return 1;
}

static long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000L + ts.tv_nsec / 1000000;
}

/* Ends the document: closes the sending side, keeps what the device answers until it closes (at
 * most 1 s), then closes the connection. */
EXPORT BOOL EndDocPrinter(void *h)
{
    PRINTER *p = h;
    unsigned char buf[4096];
    long end = now_ms() + 1000;
    if (!p || p->fd < 0) { errno = ERROR_INVALID_HANDLE; return 0; }
    shutdown(p->fd, SHUT_WR);
    for (;;) {
        struct pollfd pf = { p->fd, POLLIN, 0 };
        long left = end - now_ms();
        ssize_t n;
        if (left <= 0) break;
        if (poll(&pf, 1, (int)left) <= 0) { if (errno == EINTR) continue; break; }
        n = recv(p->fd, buf, sizeof buf, 0);
        if (n < 0 && errno == EINTR) continue;
        if (n <= 0) break;
        back_append(p->name, buf, (int)n);
    }
    close(p->fd);
    p->fd = -1;
    return 1;
}

EXPORT BOOL ClosePrinter(void *h)
{
    PRINTER *p = h;
    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (p->fd >= 0) close(p->fd);
    free(p);
    return 1;
}

/* Copies s into the string area of buf (UTF-8 or UTF-16) when it fits; counts the space anyway. */
static void *put_string(const char *s, unsigned char *buf, DWORD cb, DWORD *used, int wide)
{
    size_t need = 0, i;
    WCHAR w[512];
    if (!s) return NULL;
    if (wide) {
        /* UTF-8 to UTF-16 (BMP; the names here are short) */
        const unsigned char *u = (const unsigned char *)s;
        while (*u && need < 511) {
            uint32_t c = *u++;
            if (c >= 0xE0 && u[0] && u[1]) { c = (c & 0x0F) << 12 | (u[0] & 0x3F) << 6 | (u[1] & 0x3F); u += 2; }
            else if (c >= 0xC0 && u[0]) { c = (c & 0x1F) << 6 | (u[0] & 0x3F); u += 1; }
            w[need++] = (WCHAR)c;
        }
        w[need++] = 0;
        need *= sizeof(WCHAR);
    } else {
        need = strlen(s) + 1;
    }
    i = *used;
    *used += need;
    if (buf && *used <= cb) {
        memcpy(buf + i, wide ? (const void *)w : (const void *)s, need);
        return buf + i;
    }
    return NULL;
}

static BOOL get_printer(void *h, DWORD level, unsigned char *buf, DWORD cb, DWORD *needed, int wide)
{
    PRINTER *p = h;
    cups_dest_t *dest;
    PRINTER_INFO_2 info = {0};
    DWORD used = sizeof info;
    const char *state;
    if (needed) *needed = 0;
    if (!p) { errno = ERROR_INVALID_HANDLE; return 0; }
    if (level != 2) { errno = ERROR_INVALID_LEVEL; return 0; }
    dest = find_dest(p->name);
    if (!dest) { errno = ERROR_INVALID_PRINTER_NAME; return 0; }
#define OPT(n) cupsGetOption(n, dest->num_options, dest->options)
    info.pPrinterName = put_string(p->name, buf, cb, &used, wide);
    info.pShareName = put_string(p->name, buf, cb, &used, wide);
    info.pPortName = put_string(OPT("device-uri") ? OPT("device-uri") : "", buf, cb, &used, wide);
    info.pDriverName = put_string(OPT("printer-make-and-model") ? OPT("printer-make-and-model") : "", buf, cb, &used, wide);
    info.pComment = put_string(OPT("printer-info") ? OPT("printer-info") : "", buf, cb, &used, wide);
    info.pLocation = put_string(OPT("printer-location") ? OPT("printer-location") : "", buf, cb, &used, wide);
    info.pPrintProcessor = put_string("raw", buf, cb, &used, wide);
    info.pDatatype = put_string("RAW", buf, cb, &used, wide);
    info.Attributes = PRINTER_ATTRIBUTE_LOCAL;
    state = OPT("printer-state");
    if (state && atoi(state) == IPP_PSTATE_STOPPED) {
        info.Attributes |= PRINTER_ATTRIBUTE_WORK_OFFLINE;
        info.Status = PRINTER_STATUS_OFFLINE;
    }
#undef OPT
    cupsFreeDests(1, dest);
    if (needed) *needed = used;
    if (!buf || used > cb) { errno = ERROR_INSUFFICIENT_BUFFER; return 0; }
    memcpy(buf, &info, sizeof info);
    return 1;
}

EXPORT BOOL GetPrinterA(void *h, DWORD level, unsigned char *buf, DWORD cb, DWORD *needed)
{
    return get_printer(h, level, buf, cb, needed, 0);
}

EXPORT BOOL GetPrinter(void *h, DWORD level, unsigned char *buf, DWORD cb, DWORD *needed)
{
    return get_printer(h, level, buf, cb, needed, 0);
}

EXPORT BOOL GetPrinterW(void *h, DWORD level, unsigned char *buf, DWORD cb, DWORD *needed)
{
    return get_printer(h, level, buf, cb, needed, 1);
}

/* RawData_Dll.dll: read-back of what the printers answered to this process's jobs. */
EXPORT BOOL InitRawData(void)
{
    pthread_mutex_lock(&back_lock);
    memset(back, 0, sizeof back);
    pthread_mutex_unlock(&back_lock);
    return 1;
}

EXPORT BOOL ClearRawData(void)
{
    return InitRawData();
}

/* Moves up to *len bytes the printer answered into buf; *len = count; TRUE iff at least one byte. */
EXPORT BOOL ReadRawData(const char *printer, unsigned char *buf, int *len)
{
    int i, n = 0;
    if (!len) return 0;
    pthread_mutex_lock(&back_lock);
    for (i = 0; printer && i < BACK_PRINTERS; i++) {
        if (back[i].name[0] && strcmp(back[i].name, printer) == 0) {
            n = back[i].len < *len ? back[i].len : *len;
            if (n < 0) n = 0;
            memcpy(buf, back[i].data, n);
            memmove(back[i].data, back[i].data + n, back[i].len - n);
            back[i].len -= n;
            break;
        }
    }
    pthread_mutex_unlock(&back_lock);
    *len = n;
    return n > 0;
}

/* Nothing is ever pending: each job's answer is collected when the job ends. */
EXPORT BOOL ReadCancel(const char *printer)
{
    return 1;
}
