/* Stand-in for a UART's modem-control lines on a pseudo-terminal. Mono's SerialPort opens a port
   only when TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC succeed, and a pty refuses them. Loaded with
   LD_PRELOAD, this makes those four succeed on a pty (DTR/RTS kept per descriptor, CTS/DSR/CD
   reported on) and leaves every other ioctl, and every real serial port, to libc.
   Build: gcc -shared -fPIC -o modemlines.so modemlines.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#define MAXFD 1024

static int outputs[MAXFD];

static int is_pty(int fd)
{
	struct stat st;

	/* Unix98 pty slaves (/dev/pts/N) have majors 136 to 143 */
	return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode) && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int saved, ret, *bits;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	saved = errno;
	ret = real_ioctl(fd, request, arg);
	if (ret == 0 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
	    || fd < 0 || fd >= MAXFD || !arg || !is_pty(fd))
		return ret;
	bits = arg;
	switch (request) {
	case TIOCMGET:
		*bits = outputs[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
		break;
	case TIOCMSET:
		outputs[fd] = *bits & (TIOCM_DTR | TIOCM_RTS);
		break;
	case TIOCMBIS:
		outputs[fd] |= *bits & (TIOCM_DTR | TIOCM_RTS);
		break;
	case TIOCMBIC:
		outputs[fd] &= ~*bits;
		break;
	}
	errno = saved;
	return 0;
}
