/*
 * Stand-in for the modem lines of a real serial cable. Preloaded into Mono (LD_PRELOAD), it answers the
 * modem-line ioctls that a pty refuses with ENOTTY, so that SerialPort can open the virtual cable and
 * set DTR/RTS. The lines are kept here and reported back; every other ioctl is left alone.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    int *arg = va_arg(args, int *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY)
        return result;
    switch (request) {
    case TIOCMGET: *arg = lines; return 0;
    case TIOCMSET: lines = *arg; return 0;
    case TIOCMBIS: lines |= *arg; return 0;
    case TIOCMBIC: lines &= ~*arg; return 0;
    }
    return result;
}
