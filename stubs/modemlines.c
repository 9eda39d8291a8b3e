/* The modem-line shim: an LD_PRELOAD library for the program (mono) side. A pty has no modem
 * lines, so Mono's SerialPort.Open fails ("Inappropriate ioctl for device"). Here the modem-line
 * ioctls on a pty answer as a null-modem would: DTR/RTS are kept per fd, CTS, DSR and CD are on.
 * Build: gcc -shared -fPIC -o stubs/bin/libmodemlines.so stubs/modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    int modem = request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC;
    if (result == 0 || errno != ENOTTY || !modem || fd < 0 || fd >= 1024 || !isatty(fd))
        return result;
    int *bits = arg;
    if (request == TIOCMGET)
        *bits = (lines[fd] & (TIOCM_DTR | TIOCM_RTS)) | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    else if (request == TIOCMSET)
        lines[fd] = *bits;
    else if (request == TIOCMBIS)
        lines[fd] |= *bits;
    else
        lines[fd] &= ~*bits;
    return 0;
}
