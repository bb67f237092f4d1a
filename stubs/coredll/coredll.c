/* Stand-in for the Windows CE kernel library coredll.dll: KernelIoControl answers
   IOCTL_HAL_GET_DEVICEID from this machine's own identity (its machine-id) and refuses every other
   code. Built as libcoredll.so beside the exe, where DllImport("coredll.dll") finds it. */
#include <stdio.h>
#include <string.h>
#include <stdint.h>

#define IOCTL_HAL_GET_DEVICEID 0x01010054
#define DEVICE_ID_SIZE 36

static int read_machine_id(unsigned char id[16])
{
    const char *files[] = { "/etc/machine-id", "/var/lib/dbus/machine-id" };
    for (int f = 0; f < 2; f++) {
        char hex[33] = { 0 };
        FILE *fp = fopen(files[f], "r");
        if (fp == NULL)
            continue;
        int ok = fscanf(fp, "%32s", hex) == 1 && strlen(hex) == 32;
        fclose(fp);
        for (int i = 0; ok && i < 16; i++) {
            unsigned int byte;
            ok = sscanf(hex + 2 * i, "%2x", &byte) == 1;
            id[i] = (unsigned char)byte;
        }
        if (ok)
            return 1;
    }
    return 0;
}

/* The reply is a DEVICE_ID: dwSize, dwPresetIDOffset, dwPresetIDBytes, dwPlatformIDOffset and
   dwPlatformIDBytes, then the preset ID (the first 10 bytes of the machine-id) and the platform ID
   (the other 6). */
int KernelIoControl(int code, void *in, int inSize, unsigned char *out, int outSize, int *returned)
{
    uint32_t header[5] = { DEVICE_ID_SIZE, 20, 10, 30, 6 };
    unsigned char id[16];

    if (code != IOCTL_HAL_GET_DEVICEID || !read_machine_id(id))
        return 0;
    *returned = DEVICE_ID_SIZE;
    if (out == NULL || outSize < DEVICE_ID_SIZE)
        return 0;
    memcpy(out, header, sizeof header);
    memcpy(out + 20, id, sizeof id);
    return 1;
}
