/* Stand-in help for the scale and the display board: Mono sets the modem lines (RTS) whenever it opens
   a serial port, and a pty has none, so SerialPort.Open() fails on the socat ptys. Put in LD_PRELOAD,
   this ioctl answers 0 to the four modem-line requests where the real call fails with ENOTTY. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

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
    if (r == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
        return 0;
    return r;
}
