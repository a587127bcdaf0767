/*
 * Stand-in for the Windows print spooler (winspool.drv) and the serial port defaults of
 * kernel32.dll (GetDefaultCommConfigW, SetDefaultCommConfigW), with user32's FindWindowA for
 * the print-UI windows that 011's window control looks for, which 011's printing toolbox,
 * 004's printer wrapper and 014's printer data helper call through P/Invoke, and user32's
 * HideCaret, which 016's and 017's file path boxes call. Those projects build
 * it with `cc` as libMivaDexSpooler.so and map the DLL names to it in their .dll.config (Mono's
 * dllmap).
 *
 * The spooler's state (drivers, ports, printer queues, forms, COM port defaults, printer data)
 * is kept in a text file named by WINSPOOL_STATE (default /tmp/winspool-state.txt), one record a
 * line, fields separated by tabs:
 *   driver  <name>
 *   port    <name> <monitor> <description> <IP address, empty for a local port>
 *   printer <name> <port> <driver> <share name> <attributes> <status> <jobs waiting>
 *   form    <name> <flags (1 built-in)> <width> <height>           (thousandths of a mm)
 *   comm    <port> <baud> <byte size> <parity> <stop bits> <DCB flag word>
 *   data    <printer> <key> <value> <type> <data in hex>
 * A missing file is created with the local ports COM1:-COM4:, LPT1:-LPT3:, FILE: and the
 * built-in forms Letter and A4. Every call reads the file; a call that changes the state writes it.
 * Strings come and go as UTF-16 (CharSet.Unicode), the structures are laid out as the callers'
 * C# structs, and the last error is left in errno, which Mono reads for SetLastError. One call
 * runs at a time: the callers call from their UI and worker threads, and every call rereads the
 * state into the same records.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;
typedef int BOOL;

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6
#define ERROR_FILE_EXISTS 80
#define ERROR_INVALID_PARAMETER 87
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_INVALID_LEVEL 124
#define ERROR_ALREADY_EXISTS 183
#define ERROR_MORE_DATA 234
#define ERROR_UNKNOWN_PORT 1796
#define ERROR_UNKNOWN_PRINTER_DRIVER 1797
#define ERROR_INVALID_PRINTER_NAME 1801
#define ERROR_PRINTER_ALREADY_EXISTS 1802
#define ERROR_INVALID_FORM_NAME 1902

/* Held from the start of an exported call until it returns. */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static void unlock(int *unused) { pthread_mutex_unlock(&lock); }
#define LOCKED pthread_mutex_lock(&lock); int locked __attribute__((cleanup(unlock))) = 1; (void)locked

#define MAXREC 512
#define MAXF 8
static char *rec[MAXREC][MAXF];
static int nrec;

/* ---- text ---- */

static char *to_utf8(const WCHAR *w)
{
    size_t n = 0, i = 0, o = 0;
    if (!w) return strdup("");
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) { c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00); }
        if (c < 0x80) s[o++] = c;
        else if (c < 0x800) { s[o++] = 0xC0 | c >> 6; s[o++] = 0x80 | (c & 63); }
        else if (c < 0x10000) { s[o++] = 0xE0 | c >> 12; s[o++] = 0x80 | (c >> 6 & 63); s[o++] = 0x80 | (c & 63); }
        else { s = realloc(s, n * 3 + o + 5); s[o++] = 0xF0 | c >> 18; s[o++] = 0x80 | (c >> 12 & 63); s[o++] = 0x80 | (c >> 6 & 63); s[o++] = 0x80 | (c & 63); }
    }
    s[o] = 0;
    return s;
}

/* Writes s as UTF-16 with its terminator to out (when not NULL); returns the bytes it takes. */
static size_t put_utf16(const char *s, WCHAR *out)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t n = 0;
    while (*p) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 7) << 18 | (p[0] & 63) << 12 | (p[1] & 63) << 6 | (p[2] & 63); p += 3; }
        else if (c >= 0xE0) { c = (c & 15) << 12 | (p[0] & 63) << 6 | (p[1] & 63); p += 2; }
        else if (c >= 0xC0) { c = (c & 31) << 6 | (p[0] & 63); p += 1; }
        if (c >= 0x10000) {
            if (out) { out[n] = 0xD800 + ((c - 0x10000) >> 10); out[n + 1] = 0xDC00 + ((c - 0x10000) & 0x3FF); }
            n += 2;
        } else {
            if (out) out[n] = c;
            n++;
        }
    }
    if (out) out[n] = 0;
    return (n + 1) * 2;
}

/* ---- state file ---- */

static const char *state_path(void)
{
    const char *p = getenv("WINSPOOL_STATE");
    return p && *p ? p : "/tmp/winspool-state.txt";
}

#define add(...) add_fields((const char *[MAXF]){ __VA_ARGS__ })

static int add_fields(const char **f)
{
    if (nrec >= MAXREC) return -1;
    for (int i = 0; i < MAXF; i++) rec[nrec][i] = strdup(f[i] ? f[i] : "");
    return nrec++;
}

static void drop(int r)
{
    for (int i = 0; i < MAXF; i++) free(rec[r][i]);
    memmove(rec[r], rec[r + 1], sizeof(rec[0]) * (nrec - r - 1));
    nrec--;
}

static void save(void)
{
    FILE *f = fopen(state_path(), "w");
    if (!f) return;
    for (int r = 0; r < nrec; r++) {
        int last = MAXF - 1;
        while (last > 1 && !*rec[r][last]) last--;
        for (int i = 0; i <= last; i++) fprintf(f, "%s%s", i ? "\t" : "", rec[r][i]);
        fputc('\n', f);
    }
    fclose(f);
}

static void load(void)
{
    while (nrec) drop(nrec - 1);
    FILE *f = fopen(state_path(), "r");
    if (!f) {
        const char *ports[] = { "COM1:", "COM2:", "COM3:", "COM4:", "LPT1:", "LPT2:", "LPT3:", "FILE:" };
        for (int i = 0; i < 8; i++) add("port", ports[i], "Local Port", "Local Port");
        add("form", "Letter", "1", "215900", "279400");
        add("form", "A4", "1", "210000", "297000");
        save();
        return;
    }
    char line[4096];
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (!*line || *line == '#') continue;
        char *fld[MAXF] = { 0 }, *p = line;
        for (int i = 0; i < MAXF && p; i++) {
            fld[i] = p;
            p = strchr(p, '\t');
            if (p) *p++ = 0;
        }
        add_fields((const char **)fld);
    }
    fclose(f);
}

static int find(const char *kind, const char *name)
{
    for (int r = 0; r < nrec; r++)
        if (!strcmp(rec[r][0], kind) && !strcasecmp(rec[r][1], name)) return r;
    return -1;
}

static BOOL fail(int error)
{
    errno = error;
    return 0;
}

/* ---- handles ---- */

enum { H_FREE, H_SERVER, H_PRINTER, H_MONITOR, H_PORT };
static struct { int kind; char *name; } handles[256];

static int handle_of(void *h, int kind)
{
    intptr_t i = (intptr_t)h - 1;
    if (i < 0 || i >= 256 || handles[i].kind == H_FREE || (kind && handles[i].kind != kind)) return -1;
    return (int)i;
}

static void *new_handle(int kind, const char *name)
{
    for (int i = 0; i < 256; i++)
        if (handles[i].kind == H_FREE) {
            handles[i].kind = kind;
            handles[i].name = strdup(name);
            return (void *)(intptr_t)(i + 1);
        }
    return 0;
}

/* The queue a printer handle names, in a freshly read state; -1 with the last error set. */
static int printer_of(void *h)
{
    int i = handle_of(h, H_PRINTER), r;
    if (i < 0) { errno = ERROR_INVALID_HANDLE; return -1; }
    load();
    r = find("printer", handles[i].name);
    if (r < 0) errno = ERROR_INVALID_PRINTER_NAME;
    return r;
}

/* ---- the callers' structures (64-bit layouts of their C# structs) ---- */

typedef struct { WCHAR *pDatatype; void *pDevMode; DWORD DesiredAccess; } PRINTER_DEFAULTSW;

typedef struct {
    WCHAR *pServerName, *pPrinterName, *pShareName, *pPortName, *pDriverName, *pComment, *pLocation;
    void *pDevMode;
    WCHAR *pSepFile, *pPrintProcessor, *pDatatype, *pParameters;
    void *pSecurityDescriptor;
    DWORD Attributes, Priority, DefaultPriority, StartTime, UntilTime, Status, cJobs, AveragePPM;
} PRINTER_INFO_2W;

typedef struct {
    DWORD cVersion;
    WCHAR *pName, *pEnvironment, *pDriverPath, *pDataFile, *pConfigFile, *pHelpFile, *pDependentFiles,
        *pMonitorName, *pDefaultDataType, *pszzPreviousNames;
    DWORD ftLow, ftHigh;
    uint64_t dwlDriverVersion;
    WCHAR *pszMfgName, *pszOEMUrl, *pszHardwareID, *pszProvider;
} DRIVER_INFO_6W;

typedef struct { WCHAR *pPortName, *pMonitorName, *pDescription; DWORD fPortType, Reserved; } PORT_INFO_2W;

typedef struct { int32_t cx, cy; } SIZEL;
typedef struct { int32_t left, top, right, bottom; } RECTL;
typedef struct { DWORD Flags; WCHAR *pName; SIZEL Size; RECTL ImageableArea; } FORM_INFO_1W;

typedef struct {
    WCHAR sztPortName[64];
    DWORD dwVersion, dwProtocol, cbSize, dwReserved;
    WCHAR sztHostAddress[49], sztSNMPCommunity[33];
    DWORD dwDoubleSpool;
    WCHAR sztQueue[33], sztIPAddress[16];
    uint8_t Reserved[540];
    DWORD dwPortNumber, dwSNMPEnabled, dwSNMPDevIndex;
} PORT_DATA_1;

typedef struct {
    DWORD DCBlength, BaudRate, flags;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits, XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;

typedef struct {
    DWORD dwSize;
    uint16_t wVersion, wReserved;
    DCB dcb;
    DWORD dwProviderSubType, dwProviderOffset, dwProviderSize;
    WCHAR wcProviderData[1];
} COMMCONFIG;

/* Lays out n fixed entries followed by their strings. Pass 1 (buf NULL) sizes, pass 2 fills. */
typedef struct { uint8_t *buf; size_t strings; } Packer;

static WCHAR *pack(Packer *pk, const char *s)
{
    size_t n = put_utf16(s, 0);
    WCHAR *at = pk->buf ? (WCHAR *)(pk->buf + pk->strings) : 0;
    if (at) put_utf16(s, at);
    pk->strings += n;
    return at;
}

/* Shared ending of the Enum* calls: sizes, checks the caller's buffer, fills it. */
typedef void (*Filler)(Packer *pk, int index, int r);

static BOOL enumerate(const char *kind, size_t entry, Filler fill,
                      uint8_t *buf, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    int rows[MAXREC], n = 0;
    for (int r = 0; r < nrec; r++)
        if (!strcmp(rec[r][0], kind)) rows[n++] = r;
    Packer pk = { 0, entry * n };
    for (int i = 0; i < n; i++) fill(&pk, i, rows[i]);
    *pcbNeeded = (DWORD)pk.strings;
    *pcReturned = 0;
    if (!buf || cbBuf < pk.strings) return fail(ERROR_INSUFFICIENT_BUFFER);
    memset(buf, 0, pk.strings);
    pk.buf = buf;
    pk.strings = entry * n;
    for (int i = 0; i < n; i++) fill(&pk, i, rows[i]);
    *pcReturned = n;
    errno = 0;
    return 1;
}

static void fill_printer(Packer *pk, int i, int r)
{
    PRINTER_INFO_2W p = { 0 };
    p.pPrinterName = pack(pk, rec[r][1]);
    p.pShareName = pack(pk, rec[r][4]);
    p.pPortName = pack(pk, rec[r][2]);
    p.pDriverName = pack(pk, rec[r][3]);
    p.pPrintProcessor = pack(pk, "WinPrint");
    p.pDatatype = pack(pk, "RAW");
    p.Attributes = strtoul(rec[r][5], 0, 10);
    p.Status = strtoul(rec[r][6], 0, 10);
    p.cJobs = strtoul(rec[r][7], 0, 10);
    if (pk->buf) ((PRINTER_INFO_2W *)pk->buf)[i] = p;
}

static void fill_driver(Packer *pk, int i, int r)
{
    DRIVER_INFO_6W d = { 3 };
    d.pName = pack(pk, rec[r][1]);
    d.pEnvironment = pack(pk, "Windows x64");
    d.pszProvider = pack(pk, rec[r][1]);
    if (pk->buf) ((DRIVER_INFO_6W *)pk->buf)[i] = d;
}

static void fill_driver1(Packer *pk, int i, int r)
{
    WCHAR *name = pack(pk, rec[r][1]);
    if (pk->buf) ((WCHAR **)pk->buf)[i] = name;
}

static void fill_port(Packer *pk, int i, int r)
{
    PORT_INFO_2W p = { 0 };
    p.pPortName = pack(pk, rec[r][1]);
    p.pMonitorName = pack(pk, rec[r][2]);
    p.pDescription = pack(pk, rec[r][3]);
    p.fPortType = 1 | 2; /* PORT_TYPE_WRITE | PORT_TYPE_READ */
    if (pk->buf) ((PORT_INFO_2W *)pk->buf)[i] = p;
}

static void fill_port1(Packer *pk, int i, int r)
{
    WCHAR *name = pack(pk, rec[r][1]);
    if (pk->buf) ((WCHAR **)pk->buf)[i] = name;
}

static void fill_form(Packer *pk, int i, int r)
{
    FORM_INFO_1W f = { 0 };
    f.Flags = strtoul(rec[r][2], 0, 10);
    f.pName = pack(pk, rec[r][1]);
    f.Size.cx = atoi(rec[r][3]);
    f.Size.cy = atoi(rec[r][4]);
    f.ImageableArea.right = f.Size.cx;
    f.ImageableArea.bottom = f.Size.cy;
    if (pk->buf) ((FORM_INFO_1W *)pk->buf)[i] = f;
}

/* ---- winspool.drv ---- */

BOOL EnumPrinterDriversW(WCHAR *pName, WCHAR *pEnvironment, DWORD Level, uint8_t *buf, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    LOCKED;
    load();
    if (Level == 1) return enumerate("driver", sizeof(WCHAR *), fill_driver1, buf, cbBuf, pcbNeeded, pcReturned);
    if (Level != 6) return fail(ERROR_INVALID_LEVEL);
    return enumerate("driver", sizeof(DRIVER_INFO_6W), fill_driver, buf, cbBuf, pcbNeeded, pcReturned);
}

BOOL EnumPrintersW(DWORD Flags, WCHAR *Name, DWORD Level, uint8_t *buf, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    LOCKED;
    load();
    if (Level != 2) return fail(ERROR_INVALID_LEVEL);
    return enumerate("printer", sizeof(PRINTER_INFO_2W), fill_printer, buf, cbBuf, pcbNeeded, pcReturned);
}

BOOL EnumPortsW(WCHAR *pName, DWORD Level, uint8_t *buf, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    LOCKED;
    load();
    if (Level == 1) return enumerate("port", sizeof(WCHAR *), fill_port1, buf, cbBuf, pcbNeeded, pcReturned);
    if (Level != 2) return fail(ERROR_INVALID_LEVEL);
    return enumerate("port", sizeof(PORT_INFO_2W), fill_port, buf, cbBuf, pcbNeeded, pcReturned);
}

/* A NULL name opens the server; ",XcvMonitor <monitor>" and ",XcvPort <port>" open a port
 * monitor or a port for XcvDataW; any other name must be a queue. */
BOOL OpenPrinterW(WCHAR *pPrinterName, void **phPrinter, PRINTER_DEFAULTSW *pDefault)
{
    LOCKED;
    char *name = to_utf8(pPrinterName);
    int kind = H_PRINTER;
    const char *key = name;
    load();
    if (!pPrinterName) kind = H_SERVER;
    else if (!strncmp(name, ",XcvMonitor ", 12)) {
        kind = H_MONITOR, key = name + 12;
        if (strcmp(key, "Standard TCP/IP Port")) { free(name); return fail(ERROR_INVALID_PRINTER_NAME); }
    } else if (!strncmp(name, ",XcvPort ", 9)) {
        kind = H_PORT, key = name + 9;
        if (find("port", key) < 0) { free(name); return fail(ERROR_INVALID_PRINTER_NAME); }
    } else if (find("printer", name) < 0) { free(name); return fail(ERROR_INVALID_PRINTER_NAME); }
    *phPrinter = new_handle(kind, key);
    free(name);
    errno = 0;
    return 1;
}

BOOL ClosePrinter(void *h)
{
    LOCKED;
    int i = handle_of(h, 0);
    if (i < 0) return fail(ERROR_INVALID_HANDLE);
    free(handles[i].name);
    handles[i].kind = H_FREE;
    errno = 0;
    return 1;
}

void *AddPrinterW(WCHAR *pName, DWORD Level, PRINTER_INFO_2W *p)
{
    LOCKED;
    if (Level != 2) { errno = ERROR_INVALID_LEVEL; return 0; }
    char *name = to_utf8(p->pPrinterName), *port = to_utf8(p->pPortName), *driver = to_utf8(p->pDriverName),
         *share = to_utf8(p->pShareName), attr[16];
    void *h = 0;
    load();
    if (!*name || strchr(name, ',') || strchr(name, '\\')) errno = ERROR_INVALID_PRINTER_NAME;
    else if (find("printer", name) >= 0) errno = ERROR_PRINTER_ALREADY_EXISTS;
    else if (find("driver", driver) < 0) errno = ERROR_UNKNOWN_PRINTER_DRIVER;
    else if (find("port", port) < 0) errno = ERROR_UNKNOWN_PORT;
    else {
        snprintf(attr, sizeof attr, "%u", p->Attributes);
        add("printer", name, port, driver, share, attr, "0", "0");
        save();
        h = new_handle(H_PRINTER, name);
        errno = 0;
    }
    free(name), free(port), free(driver), free(share);
    return h;
}

BOOL DeletePrinter(void *h)
{
    LOCKED;
    int r = printer_of(h);
    if (r < 0) return 0;
    char *name = strdup(rec[r][1]);
    drop(r);
    for (int d = nrec - 1; d >= 0; d--)
        if (!strcmp(rec[d][0], "data") && !strcmp(rec[d][1], name)) drop(d);
    free(name);
    save();
    errno = 0;
    return 1;
}

BOOL GetPrinterW(void *h, DWORD Level, uint8_t *buf, DWORD cbBuf, DWORD *pcbNeeded)
{
    LOCKED;
    int r = printer_of(h);
    if (r < 0) return 0;
    if (Level != 2) return fail(ERROR_INVALID_LEVEL);
    Packer pk = { 0, sizeof(PRINTER_INFO_2W) };
    fill_printer(&pk, 0, r);
    *pcbNeeded = (DWORD)pk.strings;
    if (!buf || cbBuf < pk.strings) return fail(ERROR_INSUFFICIENT_BUFFER);
    memset(buf, 0, pk.strings);
    pk.buf = buf;
    pk.strings = sizeof(PRINTER_INFO_2W);
    fill_printer(&pk, 0, r);
    errno = 0;
    return 1;
}

/* Level 2 changes the queue's attributes and share name; the queue is the one the handle names. */
BOOL SetPrinterW(void *h, DWORD Level, PRINTER_INFO_2W *p, DWORD Command)
{
    LOCKED;
    int r = printer_of(h);
    char attr[16];
    if (r < 0) return 0;
    if (Level != 2 || !p) return fail(ERROR_INVALID_LEVEL);
    snprintf(attr, sizeof attr, "%u", p->Attributes);
    free(rec[r][5]);
    rec[r][5] = strdup(attr);
    if (p->pShareName) {
        free(rec[r][4]);
        rec[r][4] = to_utf8(p->pShareName);
    }
    save();
    errno = 0;
    return 1;
}

/* "AddPort" on the TCP/IP monitor adds a port from a PORT_DATA_1; "IPAddress" on a port answers
 * its IP address (empty for a local port). */
BOOL XcvDataW(void *h, WCHAR *pszDataName, uint8_t *in, DWORD cbIn, void *out, DWORD cbOut, DWORD *pcbOutputNeeded, DWORD *pdwStatus)
{
    LOCKED;
    int i = handle_of(h, 0);
    char *what = to_utf8(pszDataName);
    BOOL ok = 1;
    if (i < 0) { free(what); return fail(ERROR_INVALID_HANDLE); }
    load();
    *pdwStatus = 0;
    if (handles[i].kind == H_MONITOR && !strcmp(what, "AddPort") && in && cbIn >= sizeof(PORT_DATA_1)) {
        PORT_DATA_1 *pd = (PORT_DATA_1 *)in;
        char *port = to_utf8(pd->sztPortName), *ip = to_utf8(pd->sztHostAddress[0] ? pd->sztHostAddress : pd->sztIPAddress);
        if (find("port", port) >= 0) *pdwStatus = ERROR_ALREADY_EXISTS;
        else { add("port", port, "Standard TCP/IP Port", "Standard TCP/IP Port", ip); save(); }
        free(port), free(ip);
    } else if (handles[i].kind == H_PORT && !strcmp(what, "IPAddress")) {
        int r = find("port", handles[i].name);
        const char *ip = r >= 0 ? rec[r][4] : "";
        size_t need = put_utf16(ip, 0);
        *pcbOutputNeeded = (DWORD)need;
        if (out && cbOut >= need) put_utf16(ip, out);
        else *pdwStatus = ERROR_INSUFFICIENT_BUFFER;
    } else {
        *pdwStatus = ERROR_INVALID_PARAMETER;
    }
    free(what);
    errno = 0;
    return ok;
}

BOOL ConfigurePortW(WCHAR *pName, void *hWnd, WCHAR *pPortName)
{
    LOCKED;
    char *port = to_utf8(pPortName);
    load();
    int r = find("port", port);
    free(port);
    if (r < 0) return fail(ERROR_UNKNOWN_PORT);
    errno = 0;
    return 1;
}

BOOL EnumFormsW(void *h, DWORD Level, uint8_t *buf, DWORD cbBuf, DWORD *pcbNeeded, DWORD *pcReturned)
{
    LOCKED;
    if (printer_of(h) < 0) return 0;
    if (Level != 1) return fail(ERROR_INVALID_LEVEL);
    return enumerate("form", sizeof(FORM_INFO_1W), fill_form, buf, cbBuf, pcbNeeded, pcReturned);
}

static void set_size(int r, FORM_INFO_1W *f)
{
    char n[16];
    snprintf(n, sizeof n, "%d", f->Size.cx);
    free(rec[r][3]);
    rec[r][3] = strdup(n);
    snprintf(n, sizeof n, "%d", f->Size.cy);
    free(rec[r][4]);
    rec[r][4] = strdup(n);
}

BOOL AddFormW(void *h, DWORD Level, FORM_INFO_1W *f)
{
    LOCKED;
    if (printer_of(h) < 0) return 0;
    if (Level != 1) return fail(ERROR_INVALID_LEVEL);
    char *name = to_utf8(f->pName);
    int r = -1;
    if (!*name || f->Size.cx <= 0 || f->Size.cy <= 0) errno = ERROR_INVALID_PARAMETER;
    else if (find("form", name) >= 0) errno = ERROR_FILE_EXISTS;
    else { r = add("form", name, "0", "", ""); set_size(r, f); save(); errno = 0; }
    free(name);
    return r >= 0;
}

BOOL SetFormW(void *h, WCHAR *pFormName, DWORD Level, FORM_INFO_1W *f)
{
    LOCKED;
    if (printer_of(h) < 0) return 0;
    if (Level != 1) return fail(ERROR_INVALID_LEVEL);
    char *name = to_utf8(pFormName);
    int r = find("form", name);
    free(name);
    if (r < 0) return fail(ERROR_INVALID_FORM_NAME);
    if (atoi(rec[r][2]) & 1 || f->Size.cx <= 0 || f->Size.cy <= 0) return fail(ERROR_INVALID_PARAMETER);
    set_size(r, f);
    save();
    errno = 0;
    return 1;
}

BOOL DeleteFormW(void *h, WCHAR *pFormName)
{
    LOCKED;
    if (printer_of(h) < 0) return 0;
    char *name = to_utf8(pFormName);
    int r = find("form", name);
    free(name);
    if (r < 0 || atoi(rec[r][2]) & 1) return fail(ERROR_INVALID_FORM_NAME);
    drop(r);
    save();
    errno = 0;
    return 1;
}

/* Printer data: one "data" record per printer, key and value, holding the type and the bytes. */
static int data_of(const char *printer, WCHAR *key, WCHAR *value, char **k, char **v)
{
    *k = to_utf8(key);
    *v = to_utf8(value);
    for (int r = 0; r < nrec; r++)
        if (!strcmp(rec[r][0], "data") && !strcmp(rec[r][1], printer) && !strcasecmp(rec[r][2], *k) && !strcasecmp(rec[r][3], *v))
            return r;
    return -1;
}

DWORD SetPrinterDataExW(void *h, WCHAR *pKeyName, WCHAR *pValueName, DWORD Type, uint8_t *pData, DWORD cbData)
{
    LOCKED;
    int p = printer_of(h), r;
    char *k, *v, type[16], *hex;
    if (p < 0) return errno;
    r = data_of(rec[p][1], pKeyName, pValueName, &k, &v);
    if (r >= 0) drop(r);
    snprintf(type, sizeof type, "%u", Type);
    hex = malloc(cbData * 2 + 1);
    for (DWORD i = 0; i < cbData; i++) sprintf(hex + i * 2, "%02x", pData[i]);
    hex[cbData * 2] = 0;
    add("data", rec[p][1], k, v, type, hex);
    save();
    free(k), free(v), free(hex);
    return 0;
}

DWORD GetPrinterDataExW(void *h, WCHAR *pKeyName, WCHAR *pValueName, DWORD *pType, uint8_t *pData, DWORD nSize, DWORD *pcbNeeded)
{
    LOCKED;
    int p = printer_of(h), r;
    char *k, *v;
    if (p < 0) return errno;
    r = data_of(rec[p][1], pKeyName, pValueName, &k, &v);
    free(k), free(v);
    if (r < 0) return ERROR_FILE_NOT_FOUND;
    DWORD n = (DWORD)(strlen(rec[r][5]) / 2);
    *pType = strtoul(rec[r][4], 0, 10);
    *pcbNeeded = n;
    if (!pData || nSize < n) return ERROR_MORE_DATA;
    for (DWORD i = 0; i < n; i++) sscanf(rec[r][5] + i * 2, "%2hhx", &pData[i]);
    return 0;
}

/* ---- kernel32.dll: the COM ports' default settings ---- */

static int comm_port(const char *name)
{
    char local[64];
    snprintf(local, sizeof local, "%s:", name);
    return find("port", local);
}

BOOL GetDefaultCommConfigW(WCHAR *lpszName, COMMCONFIG *cc, DWORD *size)
{
    LOCKED;
    char *name = to_utf8(lpszName);
    load();
    int known = comm_port(name), r = find("comm", name);
    free(name);
    if (known < 0 || strncasecmp(rec[known][1], "COM", 3)) return fail(ERROR_FILE_NOT_FOUND);
    if (*size < sizeof(COMMCONFIG)) { *size = sizeof(COMMCONFIG); return fail(ERROR_INSUFFICIENT_BUFFER); }
    memset(cc, 0, sizeof(COMMCONFIG));
    cc->dwSize = sizeof(COMMCONFIG);
    cc->wVersion = 1;
    cc->dcb.DCBlength = sizeof(DCB);
    /* A port never set has Windows' defaults: 9600 baud, no parity, 8 data bits, 1 stop bit, no
     * flow control (DTR and RTS on). */
    cc->dcb.BaudRate = r >= 0 ? strtoul(rec[r][2], 0, 10) : 9600;
    cc->dcb.ByteSize = r >= 0 ? atoi(rec[r][3]) : 8;
    cc->dcb.Parity = r >= 0 ? atoi(rec[r][4]) : 0;
    cc->dcb.StopBits = r >= 0 ? atoi(rec[r][5]) : 0;
    cc->dcb.flags = r >= 0 ? strtoul(rec[r][6], 0, 10) : 0x1011;
    *size = sizeof(COMMCONFIG);
    errno = 0;
    return 1;
}

BOOL SetDefaultCommConfigW(WCHAR *lpszName, COMMCONFIG *cc, DWORD size)
{
    LOCKED;
    char *name = to_utf8(lpszName), f[5][16];
    load();
    int known = comm_port(name), r = find("comm", name);
    if (known < 0 || strncasecmp(rec[known][1], "COM", 3)) { free(name); return fail(ERROR_FILE_NOT_FOUND); }
    if (size < sizeof(COMMCONFIG)) { free(name); return fail(ERROR_INSUFFICIENT_BUFFER); }
    if (r >= 0) drop(r);
    snprintf(f[0], 16, "%u", cc->dcb.BaudRate);
    snprintf(f[1], 16, "%u", cc->dcb.ByteSize);
    snprintf(f[2], 16, "%u", cc->dcb.Parity);
    snprintf(f[3], 16, "%u", cc->dcb.StopBits);
    snprintf(f[4], 16, "%u", cc->dcb.flags);
    add("comm", name, f[0], f[1], f[2], f[3], f[4]);
    save();
    free(name);
    errno = 0;
    return 1;
}

/* ---- user32.dll: 030 looks for an open printer properties window before starting print-UI ---- */

/* The print-UI stand-in opens no windows, so no window has the title asked for. */
void *FindWindowA(const char *lpClassName, const char *lpWindowName)
{
    errno = 0;
    return 0;
}

/* Mono draws its text boxes' caret itself, out of this call's reach: there is no Windows caret to hide. */
BOOL HideCaret(void *hWnd)
{
    errno = 0;
    return 0;
}
