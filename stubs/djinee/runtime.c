/* Plain stand-in for the native engine library BradaTo.sdk.djinee.x64: NOT the engine and
   computing nothing of it. Handles with reference counts, UTF-16 text, stored Set/Get values,
   arrays. The other exports are generated from Djinee.Imports.cs by gen_exports.py. */
#include "runtime.h"
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int64_t i; double d; int h; } V;
typedef struct P { int pid; V v; struct P *nx; } P;
/* zero[] comes first: reading through a handle as data sees empty text */
typedef struct { uint64_t zero[4]; int refs, n, cap, len; uint16_t *text; P *props; V *it; } O;

enum { CH = 4096, MAXCH = 1 << 14 };
static O *ch[MAXCH];
static long used;
static int nch;
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
#define L pthread_mutex_lock(&mu)
#define U pthread_mutex_unlock(&mu)

static O *obj(H h) {
    if (!h) return 0;
    for (int c = 0; c < nch; c++) {
        O *b = ch[c];
        if ((O *)h >= b && (O *)h < b + CH) {
            size_t off = (size_t)((char *)h - (char *)b);
            if (off % sizeof(O) || (long)c * CH + (long)(off / sizeof(O)) >= used) return 0;
            return (O *)h;
        }
    }
    return 0;
}

static O *new_(void) {
    if (used == (long)nch * CH) {
        if (nch == MAXCH) abort();
        ch[nch++] = calloc(CH, sizeof(O));
    }
    O *o = ch[used / CH] + used % CH;
    used++;
    o->refs = 1;
    return o;
}

static void adr_(H h) { O *o = obj(h); if (o) o->refs++; }

static void rel_(H h) {
    O *o = obj(h);
    if (!o || o->refs <= 0 || --o->refs) return;
    free(o->text); o->text = 0; o->len = 0;
    for (P *p = o->props, *nx; p; p = nx) { nx = p->nx; if (p->v.h) rel_(p->v.i); free(p); }
    o->props = 0;
    for (int i = 0; i < o->n; i++) if (o->it[i].h) rel_(o->it[i].i);
    free(o->it); o->it = 0; o->n = o->cap = 0;
}

static V mk(int64_t i, double d, H h) { V v = { i, d, h && obj(h) }; return v; }

static P *fp(O *o, int pid) {
    for (P *p = o ? o->props : 0; p; p = p->nx) if (p->pid == pid) return p;
    return 0;
}

static void sv_(H s, int pid, V v) {
    O *o = obj(s);
    if (!o || o->refs <= 0) return;
    if (v.h) adr_(v.i);
    P *p = fp(o, pid);
    if (!p) { p = calloc(1, sizeof(P)); p->pid = pid; p->nx = o->props; o->props = p; }
    else if (p->v.h) rel_(p->v.i);
    p->v = v;
}

static void push_(H a, V v) {
    O *o = obj(a);
    if (!o || o->refs <= 0) return;
    if (o->n == o->cap) { o->cap = o->cap ? 2 * o->cap : 8; o->it = realloc(o->it, o->cap * sizeof(V)); }
    if (v.h) adr_(v.i);
    o->it[o->n++] = v;
}

static V at_(H a, int i) {
    O *o = obj(a);
    V z = { 0, 0, 0 };
    return o && i >= 0 && i < o->n ? o->it[i] : z;
}

H nh(void) { L; H h = (H)new_(); U; return h; }
void adr(H h) { L; adr_(h); U; }
void rel(H h) { L; rel_(h); U; }
int64_t gi(H s, int pid) { L; P *p = fp(obj(s), pid); int64_t r = p ? p->v.i : 0; U; return r; }
double gd(H s, int pid) { L; P *p = fp(obj(s), pid); double r = p ? p->v.d : 0; U; return r; }
H gh(H s, int pid) {
    L;
    P *p = fp(obj(s), pid);
    H r;
    if (p) { r = p->v.i; if (p->v.h) adr_(r); }
    else { r = (H)new_(); sv_(s, pid, mk(r, 0, r)); }
    U;
    return r;
}
void si(H s, int pid, int64_t v) { L; sv_(s, pid, mk(v, (double)v, 0)); U; }
void sd(H s, int pid, double v) { L; sv_(s, pid, mk((int64_t)v, v, 0)); U; }
void sh(H s, int pid, H v) { L; sv_(s, pid, mk(v, 0, v)); U; }
int asz(H a) { L; O *o = obj(a); int n = o ? o->n : 0; U; return n; }
int64_t agi(H a, int i) { L; int64_t r = at_(a, i).i; U; return r; }
double agd(H a, int i) { L; double r = at_(a, i).d; U; return r; }
H agh(H a, int i) { L; V v = at_(a, i); if (v.h) adr_(v.i); U; return v.i; }
void ai(H a, int64_t v) { L; push_(a, mk(v, (double)v, 0)); U; }
void ad(H a, double v) { L; push_(a, mk((int64_t)v, v, 0)); U; }
void ah(H a, H v) { L; push_(a, mk(v, 0, v)); U; }
void acl(H a) {
    L;
    O *o = obj(a);
    for (int i = 0; o && i < o->n; i++) if (o->it[i].h) rel_(o->it[i].i);
    if (o) o->n = 0;
    U;
}

static H text_(const uint16_t *s, int len) {
    L;
    O *o = new_();
    o->text = calloc(len + 1, 2);
    if (len) memcpy(o->text, s, len * 2u);
    o->len = len;
    U;
    return (H)o;
}

H tnum(int32_t token) {
    char b[16];
    uint16_t w[16];
    int n = snprintf(b, sizeof b, "%d", token);
    for (int i = 0; i < n; i++) w[i] = (uint16_t)b[i];
    return text_(w, n);
}

E H UString_Get_wchar_t(H p) {
    const uint16_t *s = (const uint16_t *)p;
    int n = 0;
    while (s && s[n]) n++;
    return text_(s, n);
}

static const uint16_t none[1];
E H UString_AsWCharPtr(H h) {
    L;
    O *o = obj(h);
    H r = o ? (o->text ? (H)o->text : (H)o->zero) : (H)none;
    U;
    return r;
}
E H UString_Djinee_GetData(H h) { return UString_AsWCharPtr(h); }
E int32_t UString_IsEmpty(H h) { L; O *o = obj(h); int r = !o || !o->len; U; return r; }
/* reference count of a handle (-1: not a handle); not an engine entry point */
E int32_t djinee_stub_refs(H h) { L; O *o = obj(h); int r = o ? o->refs : -1; U; return r; }
