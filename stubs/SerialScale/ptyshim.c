/* Stand-in for a serial port's modem lines on a pseudo-terminal: Mono's SerialPort reads and sets DTR/RTS
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) when it opens a port, which a pseudo-terminal refuses (ENOTTY). Loaded
 * with LD_PRELOAD into the program, this answers those requests as done with no line set, and passes all else on. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!next) next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, arg);
    if (result < 0 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET) *(int *)arg = 0;
        return 0;
    }
    return result;
}
