/*
 * Stand-in for the native signal package VSSignalLabPkgD16.bpl, which 003_Ixvotix's components
 * call and which is not here. The build compiles this file into bin/VSSignalLabPkgD16.bpl.
 *
 * It is the package's store of objects: each object keeps its properties by name (what a setter
 * stores, its getter returns), its lists (collection rows and indexed properties) and its event
 * callbacks. The entry points 003 calls are expanded from entries.h. The processing itself is done
 * by the managed engine beside the Vcl runtime stand-in, which uses the SLHost_ exports below.
 *
 * Exports for the managed side:
 *   intptr_t SLHost_Create(const char *className)   new object; its properties start unset
 *   const char *SLHost_ClassName(intptr_t obj);  void SLHost_Free(intptr_t obj)
 *   int SLHost_IsSet(obj, prop)                      1 when a value was stored under that name
 *   SLHost_SetInt/GetInt (int64), SLHost_SetDouble/GetDouble: unset reads 0, int and double convert
 *   SLHost_SetString(obj, prop, utf16) / intptr_t SLHost_GetString(obj, prop): a malloc'd UTF-16
 *     copy (0 when unset) that SLHost_FreeString frees; the FileName getters return the same
 *   SLHost_GetCount(obj, list), SLHost_GetItem(obj, list, row, col), SLHost_SetItem(obj, list,
 *     row, col, v) (grows the list), SLHost_ClearList(obj, list). A collection (TSLBiQuads rows
 *     b0 b1 b2 a0 a1 a2, TSLDualReals rows a b, TSLBinMask and TSLReals rows v) keeps its rows in "Items"; an
 *     indexed property (Taps, Harmonic, HarmonicBin, Masked) in a list of its own name, column 0
 *   int SLHost_GetEvent(obj, "OnValueChange", &callback, &instance): 1 when registered
 *   SLHost_SetMethodHook(hook): TakeSnapshot and SendData call hook(obj, "TakeSnapshot" or
 *     "SendData", arg), arg being the buffer interface pointer or 0
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>

#define EXPORT __attribute__((visibility("default")))

typedef struct Prop {
    struct Prop *next;
    char *name;
    int kind;                 /* 0 int, 1 double, 2 string */
    int64_t i;
    double d;
    uint16_t *s;
} Prop;

typedef struct List {
    struct List *next;
    char *name;
    int rows, cap;
    double (*items)[6];
} List;

typedef struct Event {
    struct Event *next;
    char *name;
    intptr_t callback, instance;
} Event;

typedef struct Obj {
    char *className;
    Prop *props;
    List *lists;
    Event *events;
} Obj;

typedef void (*SLHost_MethodHook)(intptr_t obj, const char *method, intptr_t arg);

static pthread_mutex_t lock;
static pthread_once_t lockOnce = PTHREAD_ONCE_INIT;
static SLHost_MethodHook methodHook;

static void initLock(void)
{
    pthread_mutexattr_t attr;
    pthread_mutexattr_init(&attr);
    pthread_mutexattr_settype(&attr, PTHREAD_MUTEX_RECURSIVE);
    pthread_mutex_init(&lock, &attr);
}

static void enter(void) { pthread_once(&lockOnce, initLock); pthread_mutex_lock(&lock); }
static void leave(void) { pthread_mutex_unlock(&lock); }

static size_t wlen(const uint16_t *s) { size_t n = 0; while (s[n]) n++; return n; }

static uint16_t *wdup(const uint16_t *s)
{
    size_t n = wlen(s);
    uint16_t *r = malloc((n + 1) * sizeof *r);
    memcpy(r, s, (n + 1) * sizeof *r);
    return r;
}

/* The named entry of one of an object's chains, made when create is set. */
#define FIND(T, head, key, create) ({                                        \
    T *e_ = (head);                                                          \
    while (e_ && strcmp(e_->name, (key))) e_ = e_->next;                     \
    if (!e_ && (create)) {                                                   \
        e_ = calloc(1, sizeof(T)); e_->name = strdup(key);                   \
        e_->next = (head); (head) = e_;                                      \
    }                                                                        \
    e_; })

static Prop *prop(intptr_t o, const char *name, int create) { return FIND(Prop, ((Obj *)o)->props, name, create); }
static List *list(intptr_t o, const char *name, int create) { return FIND(List, ((Obj *)o)->lists, name, create); }
static Event *event(intptr_t o, const char *name, int create) { return FIND(Event, ((Obj *)o)->events, name, create); }

static void resize(List *l, int rows)
{
    if (rows > l->cap) {
        l->cap = rows > 2 * l->cap ? rows : 2 * l->cap;
        l->items = realloc(l->items, l->cap * sizeof *l->items);
    }
    if (rows > l->rows) memset(l->items + l->rows, 0, (rows - l->rows) * sizeof *l->items);
    l->rows = rows;
}

/* ---- the managed side's exports ---- */

EXPORT intptr_t SLHost_Create(const char *className)
{
    Obj *o = calloc(1, sizeof *o);
    o->className = strdup(className);
    return (intptr_t)o;
}

EXPORT const char *SLHost_ClassName(intptr_t o) { return ((Obj *)o)->className; }

EXPORT void SLHost_Free(intptr_t o)
{
    Obj *obj = (Obj *)o;
    enter();
    for (Prop *p = obj->props, *n; p; p = n) { n = p->next; free(p->name); free(p->s); free(p); }
    for (List *l = obj->lists, *n; l; l = n) { n = l->next; free(l->name); free(l->items); free(l); }
    for (Event *e = obj->events, *n; e; e = n) { n = e->next; free(e->name); free(e); }
    leave();
    free(obj->className);
    free(obj);
}

EXPORT int SLHost_IsSet(intptr_t o, const char *name)
{
    enter(); int r = prop(o, name, 0) != NULL; leave();
    return r;
}

EXPORT void SLHost_SetInt(intptr_t o, const char *name, int64_t v)
{
    enter(); Prop *p = prop(o, name, 1); p->kind = 0; p->i = v; p->d = (double)v; leave();
}

EXPORT int64_t SLHost_GetInt(intptr_t o, const char *name)
{
    enter(); Prop *p = prop(o, name, 0); int64_t r = !p ? 0 : p->kind == 1 ? (int64_t)p->d : p->i; leave();
    return r;
}

EXPORT void SLHost_SetDouble(intptr_t o, const char *name, double v)
{
    enter(); Prop *p = prop(o, name, 1); p->kind = 1; p->d = v; p->i = (int64_t)v; leave();
}

EXPORT double SLHost_GetDouble(intptr_t o, const char *name)
{
    enter(); Prop *p = prop(o, name, 0); double r = !p ? 0 : p->kind == 0 ? (double)p->i : p->d; leave();
    return r;
}

EXPORT void SLHost_SetString(intptr_t o, const char *name, const uint16_t *v)
{
    static const uint16_t empty[1] = { 0 };
    enter(); Prop *p = prop(o, name, 1); free(p->s); p->kind = 2; p->s = wdup(v ? v : empty); leave();
}

EXPORT intptr_t SLHost_GetString(intptr_t o, const char *name)
{
    enter(); Prop *p = prop(o, name, 0); uint16_t *r = p && p->s ? wdup(p->s) : NULL; leave();
    return (intptr_t)r;
}

EXPORT void SLHost_FreeString(intptr_t s) { free((void *)s); }

EXPORT int SLHost_GetCount(intptr_t o, const char *name)
{
    enter(); List *l = list(o, name, 0); int r = l ? l->rows : 0; leave();
    return r;
}

EXPORT double SLHost_GetItem(intptr_t o, const char *name, int row, int col)
{
    enter(); List *l = list(o, name, 0);
    double r = l && row >= 0 && row < l->rows && col >= 0 && col < 6 ? l->items[row][col] : 0;
    leave();
    return r;
}

EXPORT void SLHost_SetItem(intptr_t o, const char *name, int row, int col, double v)
{
    if (row < 0 || col < 0 || col >= 6) return;
    enter(); List *l = list(o, name, 1);
    if (row >= l->rows) resize(l, row + 1);
    l->items[row][col] = v;
    leave();
}

EXPORT void SLHost_ClearList(intptr_t o, const char *name)
{
    enter(); List *l = list(o, name, 0); if (l) l->rows = 0; leave();
}

EXPORT int SLHost_GetEvent(intptr_t o, const char *name, intptr_t *callback, intptr_t *instance)
{
    enter(); Event *e = event(o, name, 0);
    int r = e && e->callback;
    *callback = r ? e->callback : 0;
    *instance = r ? e->instance : 0;
    leave();
    return r;
}

EXPORT void SLHost_SetMethodHook(SLHost_MethodHook hook) { methodHook = hook; }

/* ---- the entry points 003 calls, expanded from entries.h ---- */

static void addRow(intptr_t o, int n, const double *v)
{
    enter(); List *l = list(o, "Items", 1);
    resize(l, l->rows + 1);
    memcpy(l->items[l->rows - 1], v, n * sizeof *v);
    leave();
}

static void callHook(intptr_t o, const char *method, intptr_t arg)
{
    if (methodHook) methodHook(o, method, arg);
}

#define NAME(uc, kind, p) uc##_o_##kind##_o_##p

#define GET_F(uc, p) EXPORT double NAME(uc, GetProperty, p)(intptr_t o) { return SLHost_GetDouble(o, #p); }
#define SET_F(uc, p) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, double v) { SLHost_SetDouble(o, #p, v); }
#define GET_I(uc, p) EXPORT int32_t NAME(uc, GetProperty, p)(intptr_t o) { return (int32_t)SLHost_GetInt(o, #p); }
#define SET_I(uc, p) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, int32_t v) { SLHost_SetInt(o, #p, v); }
#define GET_U(uc, p) EXPORT uint32_t NAME(uc, GetProperty, p)(intptr_t o) { return (uint32_t)SLHost_GetInt(o, #p); }
#define SET_U(uc, p) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, uint32_t v) { SLHost_SetInt(o, #p, v); }
#define GET_L(uc, p) EXPORT int64_t NAME(uc, GetProperty, p)(intptr_t o) { return SLHost_GetInt(o, #p); }
#define SET_L(uc, p) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, int64_t v) { SLHost_SetInt(o, #p, v); }
#define GET_B(uc, p) EXPORT int32_t NAME(uc, GetProperty, p)(intptr_t o) { return SLHost_GetInt(o, #p) != 0; }
#define SET_B(uc, p) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, int32_t v) { SLHost_SetInt(o, #p, v != 0); }
#define GET_S(uc, p) EXPORT intptr_t NAME(uc, GetProperty, p)(intptr_t o) { return SLHost_GetString(o, #p); }
#define SET_S(uc, p) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, const uint16_t *v) { SLHost_SetString(o, #p, v); }

#define GETX_F(uc, p, l, c) EXPORT double NAME(uc, GetProperty, p)(intptr_t o, int32_t i) { return SLHost_GetItem(o, #l, i, c); }
#define SETX_F(uc, p, l, c) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, int32_t i, double v) { SLHost_SetItem(o, #l, i, c, v); }
#define GETX_I(uc, p, l, c) EXPORT int32_t NAME(uc, GetProperty, p)(intptr_t o, int32_t i) { return (int32_t)SLHost_GetItem(o, #l, i, c); }
#define SETX_I(uc, p, l, c) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, int32_t i, int32_t v) { SLHost_SetItem(o, #l, i, c, v); }
#define GETX_U(uc, p, l, c) EXPORT uint32_t NAME(uc, GetProperty, p)(intptr_t o, uint32_t i) { return (uint32_t)SLHost_GetItem(o, #l, (int)i, c); }
#define GETX_B(uc, p, l, c) EXPORT int32_t NAME(uc, GetProperty, p)(intptr_t o, uint32_t i) { return SLHost_GetItem(o, #l, (int)i, c) != 0; }
#define SETX_B(uc, p, l, c) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, uint32_t i, int32_t v) { SLHost_SetItem(o, #l, (int)i, c, v != 0); }
#define GETXX_F(uc, p, l, c) EXPORT double NAME(uc, GetProperty, p)(intptr_t o, int32_t i, int32_t j) { return SLHost_GetItem(o, #l, i, c + j); }
#define SETXX_F(uc, p, l, c) EXPORT void NAME(uc, SetProperty, p)(intptr_t o, int32_t i, int32_t j, double v) { SLHost_SetItem(o, #l, i, c + j, v); }

#define GET_COUNT(uc) EXPORT int32_t NAME(uc, GetProperty, Count)(intptr_t o) { return SLHost_GetCount(o, "Items"); }
#define SET_COUNT(uc) EXPORT void NAME(uc, SetProperty, Count)(intptr_t o, int32_t n) \
    { if (n < 0) n = 0; enter(); resize(list(o, "Items", 1), n); leave(); }
#define ADD1_I(uc, m) EXPORT void NAME(uc, Method, m)(intptr_t o, int32_t v) { double r[] = { v }; addRow(o, 1, r); }
#define ADD1_F(uc, m) EXPORT void NAME(uc, Method, m)(intptr_t o, double v) { double r[] = { v }; addRow(o, 1, r); }
#define ADD2_F(uc, m) EXPORT void NAME(uc, Method, m)(intptr_t o, double a, double b) { double r[] = { a, b }; addRow(o, 2, r); }
#define ADD6_F(uc, m) EXPORT void NAME(uc, Method, m)(intptr_t o, double b0, double b1, double b2, double a0, double a1, double a2) \
    { double r[] = { b0, b1, b2, a0, a1, a2 }; addRow(o, 6, r); }
#define CLEAR(uc) EXPORT void NAME(uc, Method, Clear)(intptr_t o) { SLHost_ClearList(o, "Items"); }
#define BEGIN_UPDATE(uc) EXPORT void NAME(uc, Method, BeginUpdate)(intptr_t o) \
    { enter(); SLHost_SetInt(o, "UpdateCount", SLHost_GetInt(o, "UpdateCount") + 1); leave(); }
#define END_UPDATE(uc) EXPORT void NAME(uc, Method, EndUpdate)(intptr_t o) \
    { enter(); SLHost_SetInt(o, "UpdateCount", SLHost_GetInt(o, "UpdateCount") - 1); leave(); }

#define EVENT(uc, e)                                                                             \
    EXPORT intptr_t NAME(uc, SetProperty, e)(intptr_t o, intptr_t callback, intptr_t instance)   \
    { enter(); Event *ev = event(o, #e, 1); ev->callback = callback; ev->instance = instance; leave(); \
      return (intptr_t)ev; }                                                                     \
    EXPORT void NAME(uc, ClearProperty, e)(intptr_t o)                                           \
    { enter(); Event *ev = event(o, #e, 0); if (ev) ev->callback = ev->instance = 0; leave(); }

#define HOOK(uc, m) EXPORT void NAME(uc, Method, m)(intptr_t o) { callHook(o, #m, 0); }
#define HOOK_ARG(uc, entry, m) EXPORT void NAME(uc, Method, entry)(intptr_t o, intptr_t arg) { callHook(o, #m, arg); }

#include "entries.h"
