/*
 * Stand-in for the Windows CE system library coredll.dll: the calls that Braneza.exe makes, as
 * plain answers on this machine. Power states and the reset IOCTL are not carried out (they are
 * printed to standard error), the thread affinity is accepted, the memory status comes from
 * /proc/meminfo, and the wave volume is kept in memory.
 * Mapped in Braneza.exe.config with Mono's <dllmap>; built by stubs/build.sh.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct {
    uint32_t dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys;
    uint32_t dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;

static uint32_t volume = 0xFFFFFFFF;

uint32_t SetSystemPowerState(const void *state, uint32_t flags, uint32_t options)
{
    (void)state;
    fprintf(stderr, "coredll: SetSystemPowerState(0x%x, 0x%x) not carried out\n", flags, options);
    return 0;
}

int KernelIoControl(uint32_t code, void *in, uint32_t inSize, void *out, uint32_t outSize, uint32_t *returned)
{
    (void)in; (void)inSize; (void)out; (void)outSize;
    fprintf(stderr, "coredll: KernelIoControl(0x%x) not carried out\n", code);
    if (returned) *returned = 0;
    return 1;
}

int CeSetThreadAffinity(void *thread, uint32_t processor) { (void)thread; (void)processor; return 1; }

/* Reads one "Name: N kB" line of /proc/meminfo, in bytes (capped to 32 bits as on the device). */
static uint32_t meminfo(const char *name)
{
    char key[64]; unsigned long long kb; uint32_t result = 0;
    FILE *f = fopen("/proc/meminfo", "r");
    if (!f) return 0;
    while (fscanf(f, "%63s %llu kB", key, &kb) == 2)
        if (strncmp(key, name, strlen(name)) == 0 && key[strlen(name)] == ':') {
            unsigned long long bytes = kb * 1024;
            result = bytes > 0xFFFFFFFFull ? 0xFFFFFFFF : (uint32_t)bytes;
            break;
        }
    fclose(f);
    return result;
}

void GlobalMemoryStatus(MEMORYSTATUS *status)
{
    status->dwLength = sizeof *status;
    status->dwTotalPhys = meminfo("MemTotal");
    status->dwAvailPhys = meminfo("MemAvailable");
    status->dwMemoryLoad = status->dwTotalPhys ? (uint32_t)(100 - (uint64_t)status->dwAvailPhys * 100 / status->dwTotalPhys) : 0;
    status->dwTotalPageFile = meminfo("SwapTotal");
    status->dwAvailPageFile = meminfo("SwapFree");
    status->dwTotalVirtual = status->dwTotalPhys;
    status->dwAvailVirtual = status->dwAvailPhys;
}

uint32_t waveOutGetVolume(void *device, uint32_t *value) { (void)device; *value = volume; return 0; }

uint32_t waveOutSetVolume(void *device, uint32_t value) { (void)device; volume = value; return 0; }

void AudioUpdateFromRegistry(void) { }
