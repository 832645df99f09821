/*
 * Stand-in for Windows' user32 and gdi32 under Mono, for part 004 (Interact.Windows.SystemLayer.RichEditControl).
 *
 * On Windows a RichTextBox is a RichEdit window that answers the EM_* messages sent with SendMessageW, and gdi32 does
 * the device-context work. Neither exists here. This library answers the calls that RichEditControl makes:
 * - SendMessageW keeps, per window, the character format, paragraph format, selection, scroll position and undo
 *   limit that were set, and returns them on the matching get. It does not lay out or draw text: EM_FORMATRANGE, the
 *   scrollbars and the typography options are only recorded.
 * - SetGraphicsMode and SelectObject keep the graphics mode and the font per device context, SetWorldTransform
 *   succeeds only in the advanced mode, DeleteObject refuses a selected font;
 *   GetTextMetricsW works out the selected font's height metrics through libgdiplus (under Mono an HDC is the
 *   libgdiplus Graphics and an HFONT its Font).
 * - StubLastSet returns the last message that set something on a window (gets and the EM_FORMATRANGE that frees the
 *   cache are left out) and a copy of what it carried, for the tests.
 * It is mapped in by a Mono dllmap for the tests and the example only (stubs/user32/InteractWindowsSystemLayer.dll.config).
 * Build: gcc -shared -fPIC -o stubs/user32/bin/libuser32.so stubs/user32/user32.c -l:libgdiplus.so.0
 */
#include <stdint.h>
#include <string.h>

typedef intptr_t LRESULT;
typedef uintptr_t WPARAM;
typedef intptr_t LPARAM;
typedef void *HANDLE;
typedef uint16_t WCHAR;

#define EM_EXSETSEL 0x437
#define EM_FORMATRANGE 0x439
#define EM_GETCHARFORMAT 0x43A
#define EM_GETPARAFORMAT 0x43D
#define EM_SETCHARFORMAT 0x444
#define EM_SETPARAFORMAT 0x447
#define EM_SETUNDOLIMIT 0x452
#define EM_GETUNDONAME 0x456
#define EM_SHOWSCROLLBAR 0x460
#define EM_SETTEXTEX 0x461
#define EM_SETTYPOGRAPHYOPTIONS 0x4CA
#define EM_GETSCROLLPOS 0x4DD
#define EM_SETSCROLLPOS 0x4DE

#define CFM_FACE 0x20000000u
#define CFM_SIZE 0x80000000u

#define PFM_STARTINDENT 0x1u
#define PFM_OFFSET 0x4u
#define PFM_TABSTOPS 0x10u
#define PFM_NUMBERING 0x20u
#define PFM_NUMBERINGSTART 0x8000u
#define PFM_OFFSETINDENT 0x80000000u

#define GM_COMPATIBLE 1
#define GM_ADVANCED 2

typedef struct { int32_t cpMin, cpMax; } CHARRANGE;
typedef struct { int32_t x, y; } POINT;
typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { HANDLE hdc, hdcTarget; RECT rc, rcPage; CHARRANGE chrg; } FORMATRANGE;
typedef struct { uint32_t flags, codepage; } SETTEXTEX;
typedef struct { float eM11, eM12, eM21, eM22, eDx, eDy; } XFORM;

typedef struct {
    uint32_t cbSize, dwMask, dwEffects;
    int32_t yHeight, yOffset, crTextColor;
    uint8_t bCharSet, bPitchAndFamily;
    WCHAR szFaceName[32];
    uint16_t wWeight;
    int16_t sSpacing;
    int32_t crBackColor, lcid;
    uint32_t dwReserved;
    int16_t sStyle;
    uint16_t wKerning;
    uint8_t bUnderlineType, bAnimation, bRevAuthor, bReserved1;
} CHARFORMAT2W;

typedef struct {
    uint32_t cbSize, dwMask;
    uint16_t wNumbering, wEffects;
    int32_t dxStartIndent, dxRightIndent, dxOffset;
    uint16_t wAlignment;
    int16_t cTabCount;
    int32_t rgxTabs[32];
    int32_t dySpaceBefore, dySpaceAfter, dyLineSpacing;
    int16_t sStyle;
    uint8_t bLineSpacingRule, bOutlineLevel;
    uint16_t wShadingWeight, wShadingStyle, wNumberingStart, wNumberingStyle, wNumberingTab, wBorderSpace, wBorderWidth,
        wBorders;
} PARAFORMAT2;

typedef struct {
    int32_t tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth,
        tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
    WCHAR tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
    uint8_t tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
} TEXTMETRICW;

#define MAX_HANDLES 64

/* One handle: as a RichEdit window, what was set on it and the last message that set something; as a device
   context, its graphics mode and selected font. */
typedef struct {
    HANDLE handle;
    CHARFORMAT2W cf;
    PARAFORMAT2 pf;
    CHARRANGE sel;
    POINT scroll;
    int32_t undoLimit;
    uint32_t lastMsg;
    WPARAM lastWParam;
    uint8_t lastData[512];
    int32_t lastSize;
    int32_t mode;
    HANDLE font;
} STATE;

static STATE handles[MAX_HANDLES];

static STATE *state(HANDLE handle)
{
    int i;
    for (i = 0; i < MAX_HANDLES && handles[i].handle; i++)
        if (handles[i].handle == handle)
            return &handles[i];
    if (i == MAX_HANDLES)
        i = 0;
    memset(&handles[i], 0, sizeof(STATE));
    handles[i].handle = handle;
    handles[i].undoLimit = 100;
    handles[i].mode = GM_COMPATIBLE;
    return &handles[i];
}

static void record(STATE *w, uint32_t msg, WPARAM wParam, const void *data, int32_t size)
{
    w->lastMsg = msg;
    w->lastWParam = wParam;
    w->lastSize = size < (int32_t)sizeof(w->lastData) ? size : (int32_t)sizeof(w->lastData);
    memcpy(w->lastData, data, w->lastSize);
}

/* Copies the stored format into the caller's structure, up to the caller's cbSize, keeping that cbSize. */
static void get_format(void *to, const void *from, uint32_t storedSize)
{
    uint32_t cbSize = *(uint32_t *)to;
    memcpy((uint8_t *)to + 4, (const uint8_t *)from + 4, (cbSize < storedSize ? cbSize : storedSize) - 4);
}

static LRESULT set_char_format(STATE *w, const CHARFORMAT2W *in)
{
    CHARFORMAT2W *cf = &w->cf;
    uint32_t mask = in->dwMask;
    cf->dwEffects = (cf->dwEffects & ~mask) | (in->dwEffects & mask);
    if (mask & CFM_SIZE)
        cf->yHeight = in->yHeight;
    if (mask & CFM_FACE)
        memcpy(cf->szFaceName, in->szFaceName, sizeof(cf->szFaceName));
    cf->dwMask |= mask;
    return 1;
}

static LRESULT set_para_format(STATE *w, const PARAFORMAT2 *in)
{
    PARAFORMAT2 *pf = &w->pf;
    uint32_t mask = in->dwMask;
    if (mask & PFM_STARTINDENT)
        pf->dxStartIndent = in->dxStartIndent;
    else if (mask & PFM_OFFSETINDENT)
        pf->dxStartIndent += in->dxStartIndent; /* relative to the current start indent */
    if (mask & PFM_OFFSET)
        pf->dxOffset = in->dxOffset;
    if (mask & PFM_TABSTOPS)
    {
        pf->cTabCount = in->cTabCount < 0 ? 0 : in->cTabCount > 32 ? 32 : in->cTabCount;
        memset(pf->rgxTabs, 0, sizeof(pf->rgxTabs));
        memcpy(pf->rgxTabs, in->rgxTabs, pf->cTabCount * sizeof(int32_t));
    }
    if (mask & PFM_NUMBERING)
        pf->wNumbering = in->wNumbering;
    if (mask & PFM_NUMBERINGSTART)
        pf->wNumberingStart = in->wNumberingStart;
    pf->dwMask |= mask & ~PFM_OFFSETINDENT;
    return 1;
}

LRESULT SendMessageW(HANDLE hwnd, uint32_t msg, WPARAM wParam, LPARAM lParam)
{
    STATE *w = state(hwnd);
    void *p = (void *)lParam;
    switch (msg)
    {
    case EM_EXSETSEL:
        record(w, msg, wParam, p, sizeof(CHARRANGE));
        w->sel = *(CHARRANGE *)p;
        return w->sel.cpMax;
    case EM_GETCHARFORMAT:
        get_format(p, &w->cf, sizeof(CHARFORMAT2W));
        return ((CHARFORMAT2W *)p)->dwMask;
    case EM_SETCHARFORMAT:
        record(w, msg, wParam, p, *(uint32_t *)p);
        return set_char_format(w, p);
    case EM_GETPARAFORMAT:
        get_format(p, &w->pf, sizeof(PARAFORMAT2));
        return ((PARAFORMAT2 *)p)->dwMask;
    case EM_SETPARAFORMAT:
        record(w, msg, wParam, p, *(uint32_t *)p);
        return set_para_format(w, p);
    case EM_FORMATRANGE:
        if (p)
            record(w, msg, wParam, p, sizeof(FORMATRANGE));
        return 0;
    case EM_GETSCROLLPOS:
        *(POINT *)p = w->scroll;
        return 1;
    case EM_SETSCROLLPOS:
        record(w, msg, wParam, p, sizeof(POINT));
        w->scroll = *(POINT *)p;
        return 1;
    case EM_SHOWSCROLLBAR:
        record(w, msg, wParam, &lParam, sizeof(lParam));
        return 0;
    case EM_SETTEXTEX:
    {
        /* The record holds the SETTEXTEX structure followed by the UTF-16 text. */
        uint8_t data[512];
        int32_t n = 0;
        const WCHAR *text = p;
        memcpy(data, (void *)wParam, sizeof(SETTEXTEX));
        while (text[n] && 8 + 2 * (n + 1) <= (int32_t)sizeof(data))
            memcpy(data + 8 + 2 * n, &text[n], 2), n++;
        record(w, msg, wParam, data, 8 + 2 * n);
        return n;
    }
    case EM_SETTYPOGRAPHYOPTIONS:
        record(w, msg, wParam, &lParam, sizeof(lParam));
        return 1;
    case EM_SETUNDOLIMIT:
        record(w, msg, wParam, &lParam, sizeof(lParam));
        w->undoLimit = (int32_t)wParam;
        return w->undoLimit;
    case EM_GETUNDONAME:
        /* No typing, deleting, cutting or pasting reaches this stand-in, so the next undo action, if any, is a
           format change: UID_UNKNOWN (0). */
        return 0;
    }
    record(w, msg, wParam, &lParam, sizeof(lParam));
    return 0;
}

int32_t StubLastSet(HANDLE hwnd, WPARAM *wParam, uint8_t *data, int32_t size)
{
    STATE *w = state(hwnd);
    *wParam = w->lastWParam;
    memcpy(data, w->lastData, size < w->lastSize ? size : w->lastSize);
    return (int32_t)w->lastMsg;
}

int32_t SetGraphicsMode(HANDLE hdc, int32_t mode)
{
    STATE *d = state(hdc);
    int32_t old = d->mode;
    if (mode != GM_COMPATIBLE && mode != GM_ADVANCED)
        return 0;
    d->mode = mode;
    return old;
}

int32_t SetWorldTransform(HANDLE hdc, const XFORM *xform)
{
    /* As in GDI, the world transform can only be set in the advanced graphics mode. */
    return state(hdc)->mode == GM_ADVANCED;
}

HANDLE SelectObject(HANDLE hdc, HANDLE object)
{
    STATE *d = state(hdc);
    HANDLE old = d->font;
    d->font = object;
    return old;
}

int32_t DeleteObject(HANDLE object)
{
    /* The HFONT Mono hands out is the Font's own libgdiplus font, which the Font frees; only forget it here. */
    int i;
    for (i = 0; i < MAX_HANDLES; i++)
        if (handles[i].font == object)
            return 0; /* as in GDI, an object still selected into a device context is not deleted */
    return object != NULL;
}

int GdipGetDC(void *graphics, HANDLE *hdc);
int GdipReleaseDC(void *graphics, HANDLE hdc);
int GdipGetDpiX(void *graphics, float *dpi);
int GdipGetDpiY(void *graphics, float *dpi);
int GdipGetFontSize(void *font, float *size);
int GdipGetFontUnit(void *font, int *unit);
int GdipGetFontStyle(void *font, int *style);
int GdipGetFamily(void *font, void **family);
int GdipDeleteFontFamily(void *family);
int GdipGetEmHeight(void *family, int style, uint16_t *value);
int GdipGetCellAscent(void *family, int style, uint16_t *value);
int GdipGetCellDescent(void *family, int style, uint16_t *value);
int GdipGetLineSpacing(void *family, int style, uint16_t *value);

int32_t GetTextMetricsW(HANDLE hdc, TEXTMETRICW *tm)
{
    STATE *d = state(hdc);
    void *family;
    float dpiX = 0, dpiY = 0, size;
    int unit, style;
    uint16_t em, ascent, descent, spacing;
    double px;
    HANDLE again;

    memset(tm, 0, sizeof(TEXTMETRICW));
    if (!d->font || GdipGetFontSize(d->font, &size) || GdipGetFontUnit(d->font, &unit) ||
        GdipGetFontStyle(d->font, &style) || GdipGetFamily(d->font, &family))
        return 0;
    /* The Graphics is busy while its HDC is out: it is handed back for the DPI, then taken again. */
    GdipReleaseDC(hdc, hdc);
    GdipGetDpiX(hdc, &dpiX);
    GdipGetDpiY(hdc, &dpiY);
    GdipGetDC(hdc, &again);
    GdipGetEmHeight(family, style, &em);
    GdipGetCellAscent(family, style, &ascent);
    GdipGetCellDescent(family, style, &descent);
    GdipGetLineSpacing(family, style, &spacing);
    GdipDeleteFontFamily(family);

    /* The em size in pixels, from the font's unit (2 pixel, 3 point, 4 inch, 5 document, 6 millimetre). */
    px = unit == 3 ? size * dpiY / 72 : unit == 4 ? size * dpiY : unit == 5 ? size * dpiY / 300 :
         unit == 6 ? size * dpiY / 25.4 : size;
    tm->tmAscent = (int32_t)(px * ascent / em + 0.5);
    tm->tmDescent = (int32_t)(px * descent / em + 0.5);
    tm->tmHeight = tm->tmAscent + tm->tmDescent;
    tm->tmInternalLeading = tm->tmHeight - (int32_t)(px + 0.5);
    tm->tmExternalLeading = (int32_t)(px * spacing / em + 0.5) - tm->tmHeight;
    if (tm->tmExternalLeading < 0)
        tm->tmExternalLeading = 0;
    tm->tmWeight = style & 1 ? 700 : 400;
    tm->tmItalic = (style & 2) != 0;
    tm->tmUnderlined = (style & 4) != 0;
    tm->tmStruckOut = (style & 8) != 0;
    tm->tmDigitizedAspectX = (int32_t)dpiX;
    tm->tmDigitizedAspectY = (int32_t)dpiY;
    return 1;
}
