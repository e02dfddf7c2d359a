/* Stand-in for the USBXpress bridge driver (SiUSBXp) that 004 UBridge calls through SiUSBX: its one device is
 * the gateway simulator (stubs/gatewaysim), reached over a loopback TCP socket on 127.0.0.1:$SIUSBX_PORT.
 * Device 0 is attached while the simulator answers there: a connection opened with 'I' returns
 * "serial\nlink name", one opened with 'D' carries the plain gateway frames. Status codes as the driver's. */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <poll.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <arpa/inet.h>

#define SI_SUCCESS 0x00
#define SI_INVALID_HANDLE 0x01
#define SI_WRITE_ERROR 0x04
#define SI_READ_TIMED_OUT 0x0D
#define SI_DEVICE_NOT_FOUND 0xFF
#define SI_RX_EMPTY 0x00
#define SI_RX_READY 0x02

typedef struct { int fd; unsigned baud; unsigned short line; } device;
static unsigned read_timeout = 1000, write_timeout = 1000;

static int dial(char mode)
{
    const char *p = getenv("SIUSBX_PORT");
    if (!p || !*p) return -1;
    int fd = socket(AF_INET, SOCK_STREAM, 0);
    struct sockaddr_in a = { .sin_family = AF_INET, .sin_port = htons(atoi(p)) };
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    if (fd < 0 || connect(fd, (struct sockaddr *)&a, sizeof a) != 0 || send(fd, &mode, 1, 0) != 1) {
        if (fd >= 0) close(fd);
        return -1;
    }
    return fd;
}

/* serial and link name of the attached device; -1 when none answers */
static int identity(char *serial, char *link, size_t size)
{
    char buf[512];
    size_t got = 0;
    ssize_t r;
    int fd = dial('I');
    if (fd < 0) return -1;
    while (got < sizeof buf - 1 && (r = recv(fd, buf + got, sizeof buf - 1 - got, 0)) > 0) got += r;
    close(fd);
    buf[got] = 0;
    char *nl = strchr(buf, '\n');
    if (!nl) return -1;
    *nl = 0;
    strncpy(serial, buf, size - 1); serial[size - 1] = 0;
    strncpy(link, nl + 1, size - 1); link[size - 1] = 0;
    return 0;
}

int SI_GetNumDevices(unsigned *n)
{
    char s[256], l[256];
    *n = identity(s, l, sizeof s) == 0 ? 1 : 0;
    return SI_SUCCESS;
}

int SI_GetProductString(unsigned dev, char *out, unsigned flags)
{
    char s[256], l[256];
    if (dev != 0 || identity(s, l, sizeof s) != 0) return SI_DEVICE_NOT_FOUND;
    strcpy(out, flags == 0x02 ? l : s);  /* SI_RETURN_LINK_NAME, else the serial number */
    return SI_SUCCESS;
}

int SI_Open(unsigned dev, device **handle)
{
    int fd = dev == 0 ? dial('D') : -1;
    if (fd < 0) return SI_DEVICE_NOT_FOUND;
    *handle = calloc(1, sizeof(device));
    (*handle)->fd = fd;
    return SI_SUCCESS;
}

int SI_Close(device *h)
{
    if (!h) return SI_INVALID_HANDLE;
    close(h->fd);
    free(h);
    return SI_SUCCESS;
}

int SI_SetTimeouts(unsigned r, unsigned w) { read_timeout = r; write_timeout = w; return SI_SUCCESS; }
int SI_SetBaudRate(device *h, unsigned baud) { if (!h) return SI_INVALID_HANDLE; h->baud = baud; return SI_SUCCESS; }
int SI_SetLineControl(device *h, unsigned short line) { if (!h) return SI_INVALID_HANDLE; h->line = line; return SI_SUCCESS; }
int SI_SetFlowControl(device *h, unsigned char cts, unsigned char rts, unsigned char dtr, unsigned char dsr, unsigned char dcd, int xonxoff)
{
    (void)cts; (void)rts; (void)dtr; (void)dsr; (void)dcd; (void)xonxoff;
    return h ? SI_SUCCESS : SI_INVALID_HANDLE;
}

int SI_Write(device *h, const unsigned char *buf, unsigned n, unsigned *done, void *overlapped)
{
    (void)overlapped;
    if (!h) return SI_INVALID_HANDLE;
    unsigned sent = 0;
    while (sent < n) {
        ssize_t r = send(h->fd, buf + sent, n - sent, MSG_NOSIGNAL);
        if (r <= 0) { *done = sent; return SI_WRITE_ERROR; }
        sent += r;
    }
    *done = sent;
    return SI_SUCCESS;
}

int SI_Read(device *h, unsigned char *buf, unsigned n, unsigned *done, void *overlapped)
{
    (void)overlapped;
    if (!h) return SI_INVALID_HANDLE;
    struct pollfd p = { h->fd, POLLIN, 0 };
    *done = 0;
    if (poll(&p, 1, (int)read_timeout) <= 0) return SI_READ_TIMED_OUT;
    ssize_t r = recv(h->fd, buf, n, 0);
    if (r <= 0) return SI_READ_TIMED_OUT;
    *done = (unsigned)r;
    return SI_SUCCESS;
}

int SI_CheckRXQueue(device *h, unsigned *count, unsigned *status)
{
    if (!h) return SI_INVALID_HANDLE;
    struct pollfd p = { h->fd, POLLIN, 0 };
    int n = 0;
    poll(&p, 1, 1);
    ioctl(h->fd, FIONREAD, &n);
    *count = (unsigned)n;
    *status = n > 0 ? SI_RX_READY : SI_RX_EMPTY;
    return SI_SUCCESS;
}

int SI_FlushBuffers(device *h, unsigned char tx, unsigned char rx)
{
    (void)tx;
    if (!h) return SI_INVALID_HANDLE;
    unsigned char junk[4096];
    while (rx && recv(h->fd, junk, sizeof junk, MSG_DONTWAIT) > 0)
        ;
    return SI_SUCCESS;
}
