/* Stand-in for the DIGI RM5800 indicator SDK STEScale.dll (see scale.h). */
#include "scale.h"

int read_standard(unsigned char *buf) { return standard(buf); }
int send_zero(void) { record("send_zero"); return 240; }
int OpenCashDrawerEx(void) { record("OpenCashDrawerEx"); return 240; }
