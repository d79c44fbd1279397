/* Engine stand-in: what the display files share (display.c, display_wa.c). */
#ifndef DISPLAY_H
#define DISPLAY_H
#include "engine.h"

typedef void (*cb_int3_t)(int32_t a, int32_t b, int32_t c);
typedef void (*cb_ptr_t)(intptr_t p);

/* a font kept by a display: the engine's default, one from a handle made by CreateFontIndirect (unknown ones leave
   it as it is), and out to the library as an ADJ_LOGFONT_DLL and a face name */
void disp_font_default(LOGFONT *lf);
void disp_font_from_handle(LOGFONT *lf, int32_t hFont);
void disp_font_get(const LOGFONT *lf, ADJ_LOGFONT_DLL *fnt, uint16_t *name, int32_t *len);

/* a back picture from a file: ERR_INVALID_FILE when it can't be read; the renderer draws nothing, so it isn't kept */
int disp_picture(const char *file);

/* a new recorder starts with the analyzer's defaults and no analysis, items or windows (display_wa.c) */
void wa_reset(int idx);
/* the playback of a recorder (index) went from one position (ms) to another: the analyzer items it crossed fire */
void wa_playback(int idx, double from, double to);

#endif
