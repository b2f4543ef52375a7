/* Stand-in for the cash drawer driver library Drawcash.dll: records the open command in the file
   named by DEVICES_LOG (default devices.log) and reports success. */
#include <stdio.h>
#include <stdlib.h>

int OpenDriverCash2(int c1, int c2, int c3, int c4, int c5, const char *printer)
{
    const char *path = getenv("DEVICES_LOG");
    FILE *f = fopen(path ? path : "devices.log", "a");
    if (!f) return 0;
    fprintf(f, "OpenDriverCash2 %d,%d,%d,%d,%d %s\n", c1, c2, c3, c4, c5, printer ? printer : "");
    fclose(f);
    return 1;
}
