/* Stand-in for the ACLAS PS1 scale SDK PS1DLL.dll (see scale.h): the weight is read as "1.234kg". */
#include "scale.h"

void CreateComm(void) { record("CreateComm"); }
void destoryComm(void) { record("destoryComm"); }
void closeport(void) { record("closeport"); }
int openport(const char *com, int baud) { record("openport %s %d", com, baud); return 1; }
char *GetWeight(void) { return text("%.3fkg", weight(NULL)); }
int Peelskin(void) { record("Peelskin"); return 1; }
int ClearZero(void) { record("ClearZero"); return 1; }
