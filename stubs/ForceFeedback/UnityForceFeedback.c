/* Stand-in for the force-feedback device library (UnityForceFeedback) that CARXForceFeedback
 * imports: no device is driven; the library keeps the device state and prints each change. */
#include <stdio.h>

static int s_window, s_initialized, s_acquired, s_started, s_autoCenter, s_x, s_y;

static void report(const char *what)
{
	printf("[force feedback] %s: window %d, initialized %d, acquired %d, effect %d, force %d %d\n",
	       what, s_window, s_initialized, s_acquired, s_started, s_x, s_y);
	fflush(stdout);
}

int InitDirectInput(int hwnd)
{
	s_window = hwnd;
	s_initialized = 1;
	report("init");
	return 0;
}

int Aquire(void)
{
	if (!s_initialized)
		return -1;
	s_acquired = 1;
	report("acquire");
	return 0;
}

int SetDeviceForcesXY(int x, int y)
{
	if (!s_acquired)
		return -1;
	if (x != s_x || y != s_y)
	{
		s_x = x;
		s_y = y;
		report("force");
	}
	return 0;
}

int StartEffect(void)
{
	if (!s_acquired)
		return -1;
	s_started = 1;
	report("start");
	return 0;
}

int StopEffect(void)
{
	s_started = 0;
	report("stop");
	return 0;
}

int SetAutoCenter(int autoCenter)
{
	s_autoCenter = autoCenter;
	return 0;
}

void FreeDirectInput(void)
{
	s_initialized = s_acquired = s_started = 0;
	s_window = 0;
	report("free");
}

/* Inspection for the host and tests: the state a real device would be in. */
void GetDeviceState(int *initialized, int *started, int *x, int *y)
{
	*initialized = s_initialized;
	*started = s_started;
	*x = s_x;
	*y = s_y;
}
