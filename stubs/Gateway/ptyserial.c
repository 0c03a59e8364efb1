/* Stand-in for the serial port hardware of the stand-in gateway: an LD_PRELOAD library that lets
 * Mono's SerialPort open the gateway's pseudo-terminal. Mono sets the modem lines (TIOCMGET/
 * TIOCMBIS/TIOCMBIC) and, for rates like 256000, a custom divisor (TIOCGSERIAL/TIOCSSERIAL); a
 * pseudo-terminal refuses these ioctls with ENOTTY, so for a terminal they succeed here instead.
 * Every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <string.h>
#include <unistd.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    __builtin_va_list ap;
    __builtin_va_start(ap, request);
    void *arg = __builtin_va_arg(ap, void *);
    __builtin_va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r >= 0 || errno != ENOTTY || !isatty(fd))
        return r;
    switch (request) {
    case TIOCMGET:
        *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        ((struct serial_struct *)arg)->baud_base = 4000000;
        return 0;
    case TIOCMSET: case TIOCMBIS: case TIOCMBIC: case TIOCSSERIAL:
        return 0;
    }
    errno = ENOTTY;
    return r;
}
