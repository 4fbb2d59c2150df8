/* Stands in for a real serial port's modem lines (RTS, DTR and the rest), which a
 * pseudo-terminal lacks: Mono's SerialPort.Open sets them and fails on a pty with
 * "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this wraps ioctl: it calls the
 * real one and, when a modem-line request (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) fails with
 * ENOTTY, reports success instead (TIOCMGET then reads an empty mask).
 * Build: gcc -shared -fPIC -o ttyshim.so ttyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, request, arg);
	if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET ||
			request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET && arg)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
