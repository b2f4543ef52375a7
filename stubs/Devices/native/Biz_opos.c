/* Stand-in for the Biz scale SDK Biz_opos.dll (see scale.h): state 1 stable, 2 below zero, 3 zero,
   4 unstable. */
#include "scale.h"

int InitScale(void) { record("InitScale"); return 0; }
int CloseScale(void) { record("CloseScale"); return 0; }
int GetCurrentWeightAndState(double *w, int *state)
{
    int stable;
    *w = weight(&stable);
    *state = !stable ? 4 : *w < 0 ? 2 : *w == 0 ? 3 : 1;
    return 0;
}
int ZeroScale(void) { record("ZeroScale"); return 0; }
int SetTare(void) { record("SetTare"); return 0; }
