/* Stand-in for the Windows host (user32.dll, advapi32.dll, powrprof.dll) on machines without it.
 * It powers nothing off and moves no window: each call prints its name and arguments on standard
 * output, appends the same line to the file named by WINDOWS_STUB_LOG when that is set, and
 * returns success. Built into libuser32.so, libadvapi32.so and libpowrprof.so. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>

static void say(const char *format, ...)
{
    const char *path = getenv("WINDOWS_STUB_LOG");
    FILE *log = path ? fopen(path, "a") : NULL;
    va_list args;
    va_start(args, format);
    vprintf(format, args);
    va_end(args);
    fflush(stdout);
    if (log) {
        va_start(args, format);
        vfprintf(log, format, args);
        va_end(args);
        fclose(log);
    }
}

/* user32.dll */
int SendMessage(int hWnd, int wMsg, int wParam, int lParam)
{
    say("SendMessage %d %d %d %d\n", hWnd, wMsg, wParam, lParam);
    return 0;
}

int ReleaseCapture(void)
{
    say("ReleaseCapture\n");
    return 1;
}

int ExitWindowsEx(int flags, int reason)
{
    say("ExitWindowsEx %d %d\n", flags, reason);
    return 1;
}

/* advapi32.dll */
int OpenProcessToken(void *process, int access, void **token)
{
    say("OpenProcessToken %d\n", access);
    *token = process;
    return 1;
}

int LookupPrivilegeValue(const char *system, const char *name, long long *luid)
{
    say("LookupPrivilegeValue %s\n", name);
    *luid = 19; /* any value: the caller hands it back unchanged */
    return 1;
}

int AdjustTokenPrivileges(void *token, int disableAll, const void *newState, int length, void *previous, void *returned)
{
    say("AdjustTokenPrivileges %d\n", disableAll);
    return 1;
}

/* powrprof.dll */
int SetSuspendState(int hibernate, int forceCritical, int disableWakeEvent)
{
    say("SetSuspendState %d %d %d\n", hibernate, forceCritical, disableWakeEvent);
    return 1;
}
