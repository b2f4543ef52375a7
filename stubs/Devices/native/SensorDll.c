/* Stand-in for the PBX-TS weighing indicator SDK SensorDll.dll (see scale.h): __GetWeight answers
   "status,sign,weight,tare,mode" such as "ST,+,1.234kg,0.000kg,G" (US when unstable). */
#include "scale.h"

int __Open(const char *com, int baud) { record("__Open %s %d", com, baud); return 1; }
int __Close(void) { record("__Close"); return 1; }
char *__GetWeight(void)
{
    /* the reply stays the DLL's: the caller reads it and frees nothing */
    static char reply[64];
    int stable;
    double w = weight(&stable);
    char *s = text("%s,%s,%.3fkg,0.000kg,G", stable ? "ST" : "US", w < 0 ? "-" : "+", w < 0 ? -w : w);
    snprintf(reply, sizeof reply, "%s", s);
    free(s);
    return reply;
}
int __udeTare(void) { record("__udeTare"); return 1; }
int __uCleart(void) { record("__uCleart"); return 1; }
