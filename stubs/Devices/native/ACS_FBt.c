/* Stand-in for the barcode scale SDK ACS_FBt.dll: records the download (scale address, file and
   the file's contents) in the file named by DEVICES_LOG (default devices.log); 0 means success. */
#include <stdio.h>
#include <stdlib.h>

static int record(const char *call, const char *addr, const char *file, int fb)
{
    const char *path = getenv("DEVICES_LOG");
    FILE *f = fopen(path ? path : "devices.log", "a"), *in;
    char buf[4096];
    size_t n;
    if (!f) return -1;
    fprintf(f, "%s %s %d %s\n", call, addr ? addr : "", fb, file ? file : "");
    if (file && (in = fopen(file, "rb"))) {
        while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, f);
        fclose(in);
        fputc('\n', f);
    }
    fclose(f);
    return 0;
}

int DownPLU(const char *addr, const char *file, int iFB, int sm, int downstyle) { return record("DownPLU", addr, file, iFB); }

int DownShort(const char *addr, const char *file, int iFB, int sm) { return record("DownShort", addr, file, iFB); }
