/* Stand-in for the barcode scale SDK AclasSDK.dll: records each task (address, port, type and the
   data file's contents) in the file named by DEVICES_LOG (default devices.log) and reports it done
   without error through the progress callback. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef void (*progress_fn)(unsigned int err, unsigned int index, unsigned int total, void *user);

#pragma pack(push, 1)
typedef struct { unsigned int ProtocolType, Addr, Port; } device_info_head;
#pragma pack(pop)

int AclasSDK_Initialize(void *adjunct) { return 1; }

void AclasSDK_Finalize(void) { }

int AclasSDK_GetDevicesInfo(unsigned int addr, unsigned int port, unsigned int protocol, device_info_head *info)
{
    info->ProtocolType = protocol;
    info->Addr = addr;
    info->Port = port;
    return 1;
}

static void *exec_task(unsigned int addr, unsigned int port, unsigned int protocol, unsigned int proc, unsigned int data, const char *file, progress_fn progress, void *user)
{
    const char *path = getenv("DEVICES_LOG");
    FILE *f = fopen(path ? path : "devices.log", "a"), *in;
    char buf[4096];
    size_t n;
    if (f) {
        fprintf(f, "AclasSDK_ExecTask %u.%u.%u.%u:%u proc=%u data=%u %s\n", addr & 255, (addr >> 8) & 255, (addr >> 16) & 255, addr >> 24, port, proc, data, file ? file : "");
        if (file && (in = fopen(file, "rb"))) {
            while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, f);
            fclose(in);
            fputc('\n', f);
        }
        fclose(f);
    }
    if (progress) progress(f ? 0 : 1, 1, 1, user);
    return (void *)1;
}

void *AclasSDK_ExecTaskA(unsigned int a, unsigned int p, unsigned int t, unsigned int pr, unsigned int d, const char *f, progress_fn cb, void *u) { return exec_task(a, p, t, pr, d, f, cb, u); }

void AclasSDK_WaitForTask(void *task) { }

int AclasSDK_GetLastTaskError(void) { return 0; }
