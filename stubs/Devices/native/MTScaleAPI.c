/* Stand-in for the barcode scale SDK MTScaleAPI.dll: records the task and its input file in the
   file named by DEVICES_LOG (default devices.log); the task is done at once (state "desktop"). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define DONE "<taskin><state>desktop</state></taskin>"

int ExecuteTaskInFile(const char *taskId, const char *input, const char *output, int synch)
{
    const char *path = getenv("DEVICES_LOG");
    FILE *f = fopen(path ? path : "devices.log", "a"), *in;
    char buf[4096];
    size_t n;
    if (!f) return 0;
    fprintf(f, "ExecuteTaskInFile %s %s\n", taskId ? taskId : "", input ? input : "");
    if (input && (in = fopen(input, "rb"))) {
        while ((n = fread(buf, 1, sizeof buf, in)) > 0) fwrite(buf, 1, n, f);
        fclose(in);
        fputc('\n', f);
    }
    fclose(f);
    if (!output || !(f = fopen(output, "w"))) return 0;
    fputs(DONE, f);
    fclose(f);
    return 1;
}

char *QueryTask(const char *input) { return strdup(DONE); }

void Free(void *p) { free(p); }
