/* Stand-in for the serial line (a COM port) under a pseudo-terminal: socat links a pty pair as
   COMn in the program's working folder, and this library, loaded with LD_PRELOAD, lets Mono's
   SerialPort.Open accept it. Open sets DTR/RTS with the modem ioctls, which a pty lacks
   (ENOTTY/EINVAL); here they succeed with no modem lines set. Every other ioctl is passed on. */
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
    if (!next)
        next = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = next(fd, request, arg);
    if (r < 0 && (errno == ENOTTY || errno == EINVAL) &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return r;
}
