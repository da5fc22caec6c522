/* Stand-in for a serial port's modem lines on a pseudo-terminal: Mono's SerialPort reads and sets DTR/RTS
 * (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) when it opens a port, which a pseudo-terminal refuses (ENOTTY). Loaded
 * with LD_PRELOAD into the program, this answers those requests as done with no line set, and passes all else on.
 * A pseudo-terminal also keeps 8 data bits and no parity whatever is set (Linux), and glibc's tcsetattr answers EINVAL
 * when the terminal then stays as it was, as at the second opening of a 7-bit even-parity port (the Gibertini's):
 * this answers that as done when all else asked for is set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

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

int tcsetattr(int fd, int actions, const struct termios *asked)
{
    static int (*next)(int, int, const struct termios *);
    if (!next) next = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int result = next(fd, actions, asked);
    struct termios now;
    if (result < 0 && errno == EINVAL && tcgetattr(fd, &now) == 0 && now.c_iflag == asked->c_iflag &&
        now.c_oflag == asked->c_oflag && now.c_lflag == asked->c_lflag &&
        ((now.c_cflag ^ asked->c_cflag) & ~(CSIZE | PARENB | PARODD)) == 0)
        return 0;
    return result;
}
