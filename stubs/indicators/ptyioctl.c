/* Stand-in preload library for the indicator simulators: a pseudo-terminal has no modem lines, so
 * Mono's SerialPort.Open fails in its modem-signal ioctl ("Inappropriate ioctl for device"). Loaded
 * with LD_PRELOAD, this makes TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed on a pty slave
 * (/dev/pts/N); every other call goes to the real ioctl. Built by start-simulators.sh. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    struct stat st;
    if ((request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
    {
        /* The simulated device is always there: clear to send, data set ready, carrier. */
        if (request == TIOCMGET) *(int *)arg = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    }
    return real(fd, request, arg);
}
