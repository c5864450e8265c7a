/*
 * Part of the stand-in for the EMIS4 device (not the device itself).
 * LD_PRELOAD library: Mono's SerialPort sets and reads the DTR/RTS lines with
 * ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC; a pseudo terminal answers those with
 * ENOTTY, so Open() fails. Where the real call fails with ENOTTY for one of these
 * four requests, this wrapper answers success (TIOCMGET: no line set).
 * Build: gcc -shared -fPIC -o stubs/libptyioctl.so stubs/ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return result;
}
