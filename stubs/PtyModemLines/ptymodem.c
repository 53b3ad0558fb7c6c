/* Stand-in for a serial adapter's modem-control lines (RTS, DTR, ...) on a pseudo-terminal.
 * Linux ptys refuse TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC (ENOTTY), which Mono's SerialPort issues
 * when it opens a port and when RtsEnable/DtrEnable are set. Preloaded (LD_PRELOAD) into Mono,
 * this ioctl keeps the line states of such a terminal in memory, per file descriptor. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && fd >= 0 && fd < 1024 && isatty(fd)) {
        int *v = arg;
        switch (request) {
        case TIOCMGET: *v = lines[fd]; return 0;
        case TIOCMSET: lines[fd] = *v; return 0;
        case TIOCMBIS: lines[fd] |= *v; return 0;
        case TIOCMBIC: lines[fd] &= ~*v; return 0;
        }
    }
    return r;
}
