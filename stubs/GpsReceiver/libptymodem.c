/* Stand-in for the modem control lines of a serial port on a pseudo-terminal, which has none.
 * Mono 6.8 sets DTR whenever it opens a serial port and fails when the ioctl answers ENOTTY, as
 * it does on a pty (later Mono versions let it pass). Preloaded into the GPS applet
 * (LD_PRELOAD=libptymodem.so) when its receiver is the GpsReceiver stand-in on a pty, the modem
 * line calls on a pty succeed with every line low; everything else goes to the C library. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
