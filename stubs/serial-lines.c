/*
 * Stand-in for the modem lines of a serial port (stub, not a driver).
 * A pseudo-terminal has no RTS/DTR lines and no parity, and Mono's SerialPort
 * throws "Inappropriate ioctl for device" when it sets the lines, "Invalid
 * argument" when it sets parity. Loaded with LD_PRELOAD, this answers
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with success where the real call fails,
 * and sets a pseudo-terminal's attributes without parity where libc refuses
 * them for it; every other call goes to libc unchanged.
 * Build: gcc -shared -fPIC -o serial-lines.so serial-lines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return rc;
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios noparity;
    int rc;

    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    rc = real_tcsetattr(fd, actions, t);
    if (rc < 0 && errno == EINVAL && (t->c_cflag & PARENB)) {
        noparity = *t;
        noparity.c_cflag &= ~(PARENB | PARODD);
        rc = real_tcsetattr(fd, actions, &noparity);
    }
    return rc;
}
