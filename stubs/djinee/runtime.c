/* Plain stand-in for the native engine library BradaTo.sdk.djinee.x64: NOT the engine and
   computing nothing of it. Handles with reference counts, UTF-16 text, stored Set/Get values,
   arrays. The other exports are generated from Djinee.Imports.cs by gen_exports.py. */
#include "runtime.h"
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int64_t i; double d; int h; } Value;
typedef struct Property { int pid; Value v; struct Property *nx; } Property;
/* zero[] comes first: reading through a handle as data sees empty text */
typedef struct { uint64_t zero[4]; int refs, n, cap, len; uint16_t *text; Property *props; Value *it; } Object;

enum { CHUNK_SIZE = 4096, MAX_CHUNKS = 1 << 14 };
static Object *chunks[MAX_CHUNKS];
static long used;
static int chunk_count;
static pthread_mutex_t mutex = PTHREAD_MUTEX_INITIALIZER;
#define LOCK pthread_mutex_lock(&mutex)
#define UNLOCK pthread_mutex_unlock(&mutex)

static Object *find_object(Handle h) {
    if (!h) return 0;
    for (int c = 0; c < chunk_count; c++) {
        Object *b = chunks[c];
        if ((Object *)h >= b && (Object *)h < b + CHUNK_SIZE) {
            size_t off = (size_t)((char *)h - (char *)b);
            if (off % sizeof(Object) || (long)c * CHUNK_SIZE + (long)(off / sizeof(Object)) >= used) return 0;
            return (Object *)h;
        }
    }
    return 0;
}

static Object *new_object(void) {
    if (used == (long)chunk_count * CHUNK_SIZE) {
        if (chunk_count == MAX_CHUNKS) abort();
        chunks[chunk_count++] = calloc(CHUNK_SIZE, sizeof(Object));
    }
    Object *o = chunks[used / CHUNK_SIZE] + used % CHUNK_SIZE;
    used++;
    o->refs = 1;
    return o;
}

static void add_ref_locked(Handle h) { Object *o = find_object(h); if (o) o->refs++; }

static void release_locked(Handle h) {
    Object *o = find_object(h);
    if (!o || o->refs <= 0 || --o->refs) return;
    free(o->text); o->text = 0; o->len = 0;
    for (Property *p = o->props, *nx; p; p = nx) { nx = p->nx; if (p->v.h) release_locked(p->v.i); free(p); }
    o->props = 0;
    for (int i = 0; i < o->n; i++) if (o->it[i].h) release_locked(o->it[i].i);
    free(o->it); o->it = 0; o->n = o->cap = 0;
}

static Value make_value(int64_t i, double d, Handle h) { Value v = { i, d, h && find_object(h) }; return v; }

static Property *find_property(Object *o, int pid) {
    for (Property *p = o ? o->props : 0; p; p = p->nx) if (p->pid == pid) return p;
    return 0;
}

static void set_value_locked(Handle s, int pid, Value v) {
    Object *o = find_object(s);
    if (!o || o->refs <= 0) return;
    if (v.h) add_ref_locked(v.i);
    Property *p = find_property(o, pid);
    if (!p) { p = calloc(1, sizeof(Property)); p->pid = pid; p->nx = o->props; o->props = p; }
    else if (p->v.h) release_locked(p->v.i);
    p->v = v;
}

static void push_value_locked(Handle a, Value v) {
    Object *o = find_object(a);
    if (!o || o->refs <= 0) return;
    if (o->n == o->cap) { o->cap = o->cap ? 2 * o->cap : 8; o->it = realloc(o->it, o->cap * sizeof(Value)); }
    if (v.h) add_ref_locked(v.i);
    o->it[o->n++] = v;
}

static Value item_at_locked(Handle a, int i) {
    Object *o = find_object(a);
    Value z = { 0, 0, 0 };
    return o && i >= 0 && i < o->n ? o->it[i] : z;
}

Handle new_handle(void) { LOCK; Handle h = (Handle)new_object(); UNLOCK; return h; }
void add_ref(Handle h) { LOCK; add_ref_locked(h); UNLOCK; }
void release(Handle h) { LOCK; release_locked(h); UNLOCK; }
int64_t get_int(Handle s, int pid) { LOCK; Property *p = find_property(find_object(s), pid); int64_t r = p ? p->v.i : 0; UNLOCK; return r; }
double get_double(Handle s, int pid) { LOCK; Property *p = find_property(find_object(s), pid); double r = p ? p->v.d : 0; UNLOCK; return r; }
Handle get_handle(Handle s, int pid) {
    LOCK;
    Property *p = find_property(find_object(s), pid);
    Handle r;
    if (p) { r = p->v.i; if (p->v.h) add_ref_locked(r); }
    else { r = (Handle)new_object(); set_value_locked(s, pid, make_value(r, 0, r)); }
    UNLOCK;
    return r;
}
void set_int(Handle s, int pid, int64_t v) { LOCK; set_value_locked(s, pid, make_value(v, (double)v, 0)); UNLOCK; }
void set_double(Handle s, int pid, double v) { LOCK; set_value_locked(s, pid, make_value((int64_t)v, v, 0)); UNLOCK; }
void set_handle(Handle s, int pid, Handle v) { LOCK; set_value_locked(s, pid, make_value(v, 0, v)); UNLOCK; }
int array_size(Handle a) { LOCK; Object *o = find_object(a); int n = o ? o->n : 0; UNLOCK; return n; }
int64_t array_get_int(Handle a, int i) { LOCK; int64_t r = item_at_locked(a, i).i; UNLOCK; return r; }
double array_get_double(Handle a, int i) { LOCK; double r = item_at_locked(a, i).d; UNLOCK; return r; }
Handle array_get_handle(Handle a, int i) { LOCK; Value v = item_at_locked(a, i); if (v.h) add_ref_locked(v.i); UNLOCK; return v.i; }
void array_add_int(Handle a, int64_t v) { LOCK; push_value_locked(a, make_value(v, (double)v, 0)); UNLOCK; }
void array_add_double(Handle a, double v) { LOCK; push_value_locked(a, make_value((int64_t)v, v, 0)); UNLOCK; }
void array_add_handle(Handle a, Handle v) { LOCK; push_value_locked(a, make_value(v, 0, v)); UNLOCK; }
void array_clear(Handle a) {
    LOCK;
    Object *o = find_object(a);
    for (int i = 0; o && i < o->n; i++) if (o->it[i].h) release_locked(o->it[i].i);
    if (o) o->n = 0;
    UNLOCK;
}

static Handle new_text(const uint16_t *s, int len) {
    LOCK;
    Object *o = new_object();
    o->text = calloc(len + 1, 2);
    if (len) memcpy(o->text, s, len * 2u);
    o->len = len;
    UNLOCK;
    return (Handle)o;
}

Handle token_text(int32_t token) {
    char b[16];
    uint16_t w[16];
    int n = snprintf(b, sizeof b, "%d", token);
    for (int i = 0; i < n; i++) w[i] = (uint16_t)b[i];
    return new_text(w, n);
}

EXPORT Handle UString_Get_wchar_t(Handle p) {
    const uint16_t *s = (const uint16_t *)p;
    int n = 0;
    while (s && s[n]) n++;
    return new_text(s, n);
}

static const uint16_t none[1];
EXPORT Handle UString_AsWCharPtr(Handle h) {
    LOCK;
    Object *o = find_object(h);
    Handle r = o ? (o->text ? (Handle)o->text : (Handle)o->zero) : (Handle)none;
    UNLOCK;
    return r;
}
EXPORT Handle UString_Djinee_GetData(Handle h) { return UString_AsWCharPtr(h); }
EXPORT int32_t UString_IsEmpty(Handle h) { LOCK; Object *o = find_object(h); int r = !o || !o->len; UNLOCK; return r; }
/* reference count of a handle (-1: not a handle); not an engine entry point */
EXPORT int32_t djinee_stub_refs(Handle h) { LOCK; Object *o = find_object(h); int r = o ? o->refs : -1; UNLOCK; return r; }
