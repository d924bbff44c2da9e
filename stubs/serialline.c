/* Stand-in for a serial line's modem-control lines and parity, loaded with LD_PRELOAD.
 * A pseudo-terminal has neither: it rejects TIOCMGET/TIOCMSET and drops PARENB, so Mono's
 * SerialPort.Open fails on it. Here those calls are answered for the pseudo-terminal. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    rc = real(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
    {
        /* The pseudo-terminal has no control lines: keep them here */
        if (request == TIOCMGET)
            *(int *)arg = lines;
        else
            lines = *(int *)arg;
        return 0;
    }
    return rc;
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real)(int, int, const struct termios *);
    struct termios copy = *t;
    struct stat st;

    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    /* A pseudo-terminal has no parity bit on the wire */
    if (fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
        copy.c_cflag &= ~PARENB;
    return real(fd, actions, &copy);
}
