/*
 * Modem-line shim, loaded with LD_PRELOAD: a pseudo-terminal has no modem lines, so the kernel
 * answers ENOTTY when Mono's SerialPort reads or sets them (TIOCMGET, TIOCMSET, TIOCMBIS,
 * TIOCMBIC) and Open fails. On a pty those calls here succeed with no lines set; every other
 * ioctl, and these on a real serial port, go to the C library unchanged.
 * Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *argument;
    int result;

    va_start(args, request);
    argument = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && argument)
            *(int *)argument = 0;
        return 0;
    }
    return result;
}
