/* Part of the stand-in for the DALI master hardware (simulated DALI master with control gear).
 *
 * LD_PRELOAD shim for running Mono's System.IO.Ports.SerialPort against a pseudo-terminal.
 * When Mono opens a port it sets the DTR/RTS modem lines (TIOCMGET, then TIOCMSET; TIOCMBIS and
 * TIOCMBIC on other paths). A pseudo-terminal has no modem lines, the kernel answers ENOTTY/EINVAL
 * and Open() throws "Inappropriate ioctl for device". This shim wraps ioctl(): when the real call
 * fails for one of those modem-line requests on a terminal, it pretends success and keeps a
 * per-process copy of the lines so that TIOCMGET reads back what was set.
 * Build: gcc -shared -fPIC -o stubs/bin/ptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

/* Lines as a real, connected port would show them. */
static int fake_lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

static int is_modem_request(unsigned long request)
{
    return request == TIOCMGET || request == TIOCMSET ||
           request == TIOCMBIS || request == TIOCMBIC;
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int rc, err, before = errno;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    rc = real_ioctl(fd, request, arg);
    if (rc == 0 || !is_modem_request(request))
        return rc;

    err = errno;
    if ((err != ENOTTY && err != EINVAL) || arg == NULL || !isatty(fd)) {
        errno = err;
        return rc;
    }

    switch (request) {
    case TIOCMGET: *(int *)arg = fake_lines; break;
    case TIOCMSET: fake_lines = *(const int *)arg; break;
    case TIOCMBIS: fake_lines |= *(const int *)arg; break;
    case TIOCMBIC: fake_lines &= ~*(const int *)arg; break;
    }
    errno = before;   /* success: errno as it was before the call */
    return 0;
}
