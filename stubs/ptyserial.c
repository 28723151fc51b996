/* Stand-in for the locker device's serial port (LD_PRELOAD library, built by device.sh).
 * The stand-in device is a socat pseudo-terminal pair. Mono's SerialPort.Open() sets DTR/RTS
 * with modem-line ioctls that a pseudo-terminal lacks, so it fails there. This wraps ioctl and,
 * only when the real call fails with ENOTTY on a modem-line request, answers as an idle real
 * port would: success, with no lines raised. Every other call is passed on unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET || request == TIOCMGET))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
