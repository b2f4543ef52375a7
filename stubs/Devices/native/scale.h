/* Stand-in helpers shared by the serial scale SDK stand-ins (PS1DLL, SensorDll, ElectronBalance,
   Biz_opos, STEScale, pos_ad_dll): each call is recorded in the file named by DEVICES_LOG (default
   devices.log); the weight comes from the file named by SCALE_WEIGHT (default scale.weight), written
   like devices.py's weight file: "1.234" is stable, "1.234 U" unstable. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static inline void record(const char *fmt, ...)
{
    const char *path = getenv("DEVICES_LOG");
    FILE *f = fopen(path ? path : "devices.log", "a");
    va_list ap;
    if (!f) return;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

/* the weight on the pan; *stable is 0 when the file marks it unstable */
static inline double weight(int *stable)
{
    const char *path = getenv("SCALE_WEIGHT");
    FILE *f = fopen(path ? path : "scale.weight", "r");
    double w = 0;
    char mark[8] = "";
    if (f) {
        if (fscanf(f, "%lf %7s", &w, mark) < 1) w = 0;
        fclose(f);
    }
    if (stable) *stable = mark[0] != 'U';
    return w;
}

/* a string the caller (Mono's marshaller) frees */
static inline char *text(const char *fmt, ...)
{
    char *s = malloc(128);
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(s, 128, fmt, ap);
    va_end(ap);
    return s;
}

/* the 32-byte reply of read_standard (STEScale, pos_ad_dll): byte 0 flags (1 stable, 2 zero,
   4 net), bytes 1-7 the weight, 9-15 the tare, as text */
static inline int standard(unsigned char *buf)
{
    int stable;
    double w = weight(&stable);
    char s[32];
    snprintf(s, sizeof s, "%c%7.3f %7.3f", (stable ? 1 : 0) | (w == 0 ? 2 : 0), w, 0.0);
    memset(buf, 0, 32);
    memcpy(buf, s, 16);
    return 240;
}
