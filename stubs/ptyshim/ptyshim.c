/* Stands in for the modem lines (DTR, RTS, CTS, DSR, DCD, RI) a real serial port has. A pseudo-terminal has none:
 * the ioctls that read or set them (TIOCMGET, TIOCMBIS, TIOCMBIC, TIOCMSET) fail with ENOTTY there, and Mono 6.8's
 * SerialPort.Open treats that as fatal ("Inappropriate ioctl for device"; it forgives only EINVAL). Loaded with
 * LD_PRELOAD, this answers those ioctls on a pty as a port with all lines low does, so the controller's TBus can run
 * over the pty pair of the control-module stand-in (stubs/TBusDevice). Every other ioctl goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
int ioctl(int fd, unsigned long req, ...) {
    static int (*real)(int, unsigned long, ...) = 0;
    va_list ap; va_start(ap, req); void *arg = va_arg(ap, void *); va_end(ap);
    if (!real) real = dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMBIS || req == TIOCMBIC || req == TIOCMSET)) {
        if (req == TIOCMGET && arg) *(int *)arg = 0;
        errno = 0; return 0;
    }
    return r;
}
