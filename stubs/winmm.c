/*
 * Stand-in for Windows' winmm.dll (the MCI sound device), built into libwinmm.so beside
 * simWaifu.exe where there is no Windows. It plays nothing: mciSendString writes each command
 * string it receives to standard error and answers 0 (success).
 */
#include <stdio.h>

int mciSendString(const char *command, char *returnString, unsigned int returnLength, void *hwndCallback)
{
    fprintf(stderr, "mciSendString: %s\n", command);
    return 0;
}
