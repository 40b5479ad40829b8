/* Stand-in for the modem-control lines of a real serial port. Mono's SerialPort reads and sets
   DTR/RTS (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) when it opens a port; a pty has no such lines and
   refuses with ENOTTY, so a stand-in radio on a pty (stubs/Radio) could not be opened.
   Preloaded into the process that opens the port, this reports success for those four calls when
   the device refuses them (TIOCMGET then reads no lines set); every other ioctl is passed through.
   Build: gcc -shared -fPIC -o ptyshim.so stubs/SerialShim/ptyshim.c -ldl ; run with LD_PRELOAD=<path>/ptyshim.so */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return r;
}
