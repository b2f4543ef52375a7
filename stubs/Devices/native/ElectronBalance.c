/* Stand-in for the AnShiDa scale SDK ElectronBalance.dll (see scale.h). ReadWeight's success code
   differs between its callers: the type 1 device (AnShiDa_1500) is read as 0, the type 2 device
   (AnShiDa_1300) as 240, so the stand-in answers with the code of the type that was opened.
   The status is 1 stable, 0 unstable. */
#include "scale.h"

static int type;

int OpenDeviceEx(int t, int com, int baud) { type = t; record("OpenDeviceEx %d %d %d", t, com, baud); return 1; }
int CloseDevice(void) { record("CloseDevice"); return 1; }
int InitImplement(void) { record("InitImplement"); return 0; }
int ReadWeight(double *w, int *status) { *w = weight(status); return type == 2 ? 240 : 0; }
int PutZero(void) { record("PutZero"); return 0; }
int PeelOff(double *tare) { record("PeelOff %.3f", *tare); return 0; }
