/* Plain stand-in for the native engine library BradaTo.sdk.djinee.x64: NOT the engine.
   Shared helpers for the generated exports (see gen_exports.py). */
#include <stdint.h>
#define E __attribute__((visibility("default")))
typedef intptr_t H;
H nh(void);                                  /* fresh handle, one reference */
void adr(H h);
void rel(H h);
int64_t gi(H s, int pid);                    /* stored value, else 0 */
double gd(H s, int pid);
H gh(H s, int pid);                          /* stored handle, else a fresh one that is stored */
void si(H s, int pid, int64_t v);
void sd(H s, int pid, double v);
void sh(H s, int pid, H v);
int asz(H a);
int64_t agi(H a, int i);
double agd(H a, int i);
H agh(H a, int i);
void ai(H a, int64_t v);
void ad(H a, double v);
void ah(H a, H v);
void acl(H a);
H tnum(int32_t token);                       /* the token's number as text */
