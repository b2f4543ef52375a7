/* Stand-in for the Toledo (American standard) scale SDK pos_ad_dll.dll (see scale.h). */
#include "scale.h"

int read_standard_stdcall(unsigned char *buf) { return standard(buf); }
int send_zero(void) { record("send_zero"); return 240; }
int OpenCashDrawerEx(void) { record("OpenCashDrawerEx"); return 240; }
