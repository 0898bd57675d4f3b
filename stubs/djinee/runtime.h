/* Plain stand-in for the native engine library BradaTo.sdk.djinee.x64: NOT the engine.
   Shared helpers for the generated exports (see gen_exports.py). */
#include <stdint.h>
#define EXPORT __attribute__((visibility("default")))
typedef intptr_t Handle;
Handle new_handle(void);                     /* fresh handle, one reference */
void add_ref(Handle h);
void release(Handle h);
int64_t get_int(Handle s, int pid);          /* stored value, else 0 */
double get_double(Handle s, int pid);
Handle get_handle(Handle s, int pid);        /* stored handle, else a fresh one that is stored */
void set_int(Handle s, int pid, int64_t v);
void set_double(Handle s, int pid, double v);
void set_handle(Handle s, int pid, Handle v);
int array_size(Handle a);
int64_t array_get_int(Handle a, int i);
double array_get_double(Handle a, int i);
Handle array_get_handle(Handle a, int i);
void array_add_int(Handle a, int64_t v);
void array_add_double(Handle a, double v);
void array_add_handle(Handle a, Handle v);
void array_clear(Handle a);
Handle token_text(int32_t token);            /* the token's number as text */
