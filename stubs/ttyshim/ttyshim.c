/* Stands in for the modem lines (DTR, RTS, DSR, CTS, CD) of a real serial port on a pseudo-terminal,
 * which has none: preloaded (LD_PRELOAD), it makes the modem-line ioctls that Mono's SerialPort sends
 * succeed on a pseudo-terminal slave and passes every other ioctl through. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    struct stat st;
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        }
        return 0;
    }
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    return real_ioctl(fd, request, arg);
}
