/*
 * Stand-in for kernel32.dll on machines without Windows: the two functions that
 * Timing calls, QueryPerformanceFrequency and QueryPerformanceCounter, read from
 * the machine's monotonic clock. The frequency is the clock's counts per second
 * (nanoseconds) and the counter is the clock's reading in those counts.
 * kernel32.targets compiles it to kernel32.dll.so beside the calling assembly.
 */
#include <stdint.h>
#include <time.h>

#define COUNTS_PER_SECOND 1000000000LL

int QueryPerformanceFrequency(int64_t *count)
{
    *count = COUNTS_PER_SECOND;
    return 1;
}

int QueryPerformanceCounter(int64_t *count)
{
    struct timespec now;

    if (clock_gettime(CLOCK_MONOTONIC, &now) != 0)
    {
        *count = 0;
        return 0;
    }
    *count = (int64_t)now.tv_sec * COUNTS_PER_SECOND + now.tv_nsec;
    return 1;
}
