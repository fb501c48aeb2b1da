/* Stand-in for the EasyUSB214x driver and the USB device behind it: a loopback that gives back on
   pipe 0 what was written to pipe 1. Built with gcc -shared -fPIC into libEasyUSB214x.so. */
#include <string.h>

static unsigned char queue[4096];
static int queued;

int ReadData214x(int pipenum, unsigned char *recbuffer, int len, int waittime)
{
    if (pipenum != 0 || queued == 0)
        return -1;
    if (len > queued)
        len = queued;
    memcpy(recbuffer, queue, len);
    queued -= len;
    memmove(queue, queue + len, queued);
    return len;
}

int WriteData214x(int pipenum, unsigned char *sendbuffer, int len, int waittime)
{
    if (pipenum != 1 || len > (int)sizeof queue - queued)
        return -1;
    memcpy(queue + queued, sendbuffer, len);
    queued += len;
    return len;
}
