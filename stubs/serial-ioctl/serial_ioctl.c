/* Stand-in for a real serial port's modem-line and serial-info ioctls on a pseudo-terminal.
   Preloaded (LD_PRELOAD) into a Mono process that opens a socat pty as its serial port: when the
   real ioctl answers ENOTTY to TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC/TIOCGSERIAL/TIOCSSERIAL, it
   returns success (the GET requests get zeroed out-params); every other request is untouched. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real;
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            if (arg) memset(arg, 0, sizeof(int));
            return 0;
        case TIOCGSERIAL:
            if (arg) memset(arg, 0, sizeof(struct serial_struct));
            return 0;
        case TIOCMSET: case TIOCMBIS: case TIOCMBIC: case TIOCSSERIAL:
            return 0;
        }
    }
    return rc;
}
