/* Stand-in helper for the knock unit: an LD_PRELOAD library for the program (mono).
 * Mono's SerialPort sets DTR/RTS when it opens a port, and Linux refuses the modem-line
 * ioctls on a pseudo-terminal. This wraps ioctl: TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC on a
 * pty are answered as done; everything else goes to the real ioctl.
 * Build: gcc -shared -fPIC -O2 -o stubs/Unit/bin/libptyshim.so stubs/Unit/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>
#include <unistd.h>

static int modem_lines = TIOCM_DTR | TIOCM_RTS;

static int is_pty(int fd)
{
    struct stat st;
    /* Unix98 pty slaves have majors 136..143 */
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return real_ioctl(fd, request, arg);
    if (!is_pty(fd))
    {
        r = real_ioctl(fd, request, arg);
        if (r == 0 || !(errno == ENOTTY || errno == EINVAL) || !isatty(fd))
            return r;
    }
    switch (request)
    {
    case TIOCMGET: *(int *)arg = modem_lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR; break;
    case TIOCMSET: modem_lines = *(int *)arg & (TIOCM_DTR | TIOCM_RTS); break;
    case TIOCMBIS: modem_lines |= *(int *)arg & (TIOCM_DTR | TIOCM_RTS); break;
    case TIOCMBIC: modem_lines &= ~*(int *)arg; break;
    }
    return 0;
}
