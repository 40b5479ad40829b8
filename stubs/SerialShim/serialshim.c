/* Stand-in for the modem-control lines of a serial port, for a pseudo-terminal.
 * Mono's SerialPort asks a port for its lines (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) when it
 * opens it and when RtsEnable/DtrEnable change; a pty refuses them with ENOTTY, so Open fails.
 * Loaded with LD_PRELOAD, this answers those requests for a terminal that refuses them: it keeps
 * the lines set on each descriptor, so a read gives back what was set.
 * Build: gcc -shared -fPIC -o serialshim.so serialshim.c -ldl   (stubs/SerialShim/build.sh) */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == 0 || errno != ENOTTY || fd < 0 || fd >= 1024 || !isatty(fd)) return r;
    int *bits = (int *)arg;
    switch (request) {
    case TIOCMGET: *bits = lines[fd]; break;
    case TIOCMSET: lines[fd] = *bits; break;
    case TIOCMBIS: lines[fd] |= *bits; break;
    case TIOCMBIC: lines[fd] &= ~*bits; break;
    default: return r;
    }
    errno = 0;
    return 0;
}
