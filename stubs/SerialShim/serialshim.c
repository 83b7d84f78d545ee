/*
 * Stand-in for a serial line's modem control on Linux: preloaded (LD_PRELOAD) into the Mono
 * process that runs the drivers, so that Mono's SerialPort can open a pseudo-terminal.
 * A pseudo-terminal rejects the serial ioctls that SerialPort.Open sends: TIOCGSERIAL and
 * TIOCSSERIAL (used for 128000 baud, not a standard rate) and TIOCMGET, TIOCMSET, TIOCMBIS and
 * TIOCMBIC (DTR/RTS). Only for exactly these requests, and only when the real ioctl fails with
 * ENOTTY or EINVAL, this answers success: a zeroed serial_struct, or all lines up for TIOCMGET.
 * Every other call goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result != -1 || (errno != ENOTTY && errno != EINVAL))
        return result;

    switch (request) {
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        return 0;
    case TIOCMGET:
        *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        return 0;
    case TIOCSSERIAL:
    case TIOCMSET:
    case TIOCMBIS:
    case TIOCMBIC:
        return 0;
    default:
        return result;
    }
}
