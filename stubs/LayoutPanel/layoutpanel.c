/* Stand-in for the native bit-layout view LayoutPanel.dll (and user32 MoveWindow): keeps the segments, draws nothing. */
#include <stdlib.h>
#include <string.h>

typedef struct { unsigned int id, startBit, width, bitSeq; char name[32]; } SUGINFO;
typedef struct { unsigned int totalLen, avalLen; } LAYOUTVIEW_INFO;
typedef void (*SugPosModifiedCallBack)(unsigned int sugID, unsigned int startBit);
typedef struct { LAYOUTVIEW_INFO info; SUGINFO *sugs; int count, cap; unsigned int hwnd; } VIEW;

static unsigned int nextHwnd = 0x1000;

static int find(VIEW *v, unsigned int id) { for (int i = 0; i < v->count; i++) if (v->sugs[i].id == id) return i; return -1; }

void *CreateLayoutView(void) { return calloc(1, sizeof(VIEW)); }
void Release(VIEW *v) { if (v) { free(v->sugs); free(v); } }
void InitLayoutView(VIEW *v, LAYOUTVIEW_INFO *info) { v->info = *info; }
int AddSuggment(VIEW *v, SUGINFO *s, int redraw)
{
    if (find(v, s->id) >= 0) return 0;
    if (v->count == v->cap) { v->cap = v->cap ? v->cap * 2 : 8; v->sugs = realloc(v->sugs, v->cap * sizeof(SUGINFO)); }
    v->sugs[v->count++] = *s;
    return 1;
}
int ModifySuggment(VIEW *v, SUGINFO *s, int redraw) { int i = find(v, s->id); if (i < 0) return 0; v->sugs[i] = *s; return 1; }
int RemoveSuggment(VIEW *v, unsigned int id, int redraw)
{
    int i = find(v, id); if (i < 0) return 0;
    memmove(&v->sugs[i], &v->sugs[i + 1], (v->count - i - 1) * sizeof(SUGINFO)); v->count--;
    return 1;
}
void SetCallBack(VIEW *v, SugPosModifiedCallBack cb) { }
unsigned int Create(VIEW *v, void *hParent) { v->hwnd = nextHwnd++; return v->hwnd; }
unsigned int GetHwnd(VIEW *v) { return v->hwnd; }
int MoveToTop(VIEW *v, unsigned int id, int select)
{
    int i = find(v, id); if (i < 0) return 0;
    SUGINFO s = v->sugs[i];
    memmove(&v->sugs[i], &v->sugs[i + 1], (v->count - i - 1) * sizeof(SUGINFO)); v->sugs[v->count - 1] = s;
    return 1;
}
int MoveWindow(unsigned int hWnd, int x, int y, int w, int h, int repaint) { return 1; }
