/* Stand-in for Windows' User32.dll, so that Program.cs's imports run on Linux under Mono.
   It holds only the two functions that Program.cs calls; each names its call on stderr. */
#include <stdio.h>

int ShowWindowAsync(void *hWnd, int nCmdShow)
{
    fprintf(stderr, "ShowWindowAsync(%p, %d)\n", hWnd, nCmdShow);
    return 1;
}

int SetForegroundWindow(void *hWnd)
{
    fprintf(stderr, "SetForegroundWindow(%p)\n", hWnd);
    return 1;
}
