/*
 * Stand-in for the two console-key calls that Program declares from msvcrt.dll, the Windows C
 * runtime, built to msvcrt.dll.so so that .NET on Linux loads it for DllImport("msvcrt.dll").
 * Where standard input is a terminal, _kbhit first turns off line buffering and echo, so that one
 * key press counts without Enter; _getch takes that key and puts the terminal back as it was.
 */
#include <sys/select.h>
#include <termios.h>
#include <unistd.h>

static struct termios g_Saved;
static int g_bRaw = 0;

/* Nonzero when a key waits on standard input; the key is left there. */
int _kbhit(void)
{
    fd_set Fds;
    struct timeval Timeout = { 0, 0 };
    if (!g_bRaw && isatty(0) && tcgetattr(0, &g_Saved) == 0)
    {
        struct termios Raw = g_Saved;
        Raw.c_lflag &= ~(ICANON | ECHO);
        Raw.c_cc[VMIN] = 1;
        Raw.c_cc[VTIME] = 0;
        tcsetattr(0, TCSANOW, &Raw);
        g_bRaw = 1;
    }
    FD_ZERO(&Fds);
    FD_SET(0, &Fds);
    return select(1, &Fds, NULL, NULL, &Timeout) > 0;
}

/* Reads one key from standard input, -1 at its end. */
int _getch(void)
{
    unsigned char nKey;
    int nRead = (int)read(0, &nKey, 1);
    if (g_bRaw)
    {
        tcsetattr(0, TCSANOW, &g_Saved);
        g_bRaw = 0;
    }
    return nRead == 1 ? nKey : -1;
}
