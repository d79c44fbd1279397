/* Engine stand-in: the few Windows calls the library makes (user32, kernel32, gdi32), mapped here by the library's config. */
#include "engine.h"
#include <unistd.h>

#define MAX_FONTS 256

static LOGFONT g_fonts[MAX_FONTS];
static int g_fonts_count;

/* any non-zero handle stands for a window: the renderer draws nothing */
int32_t IsWindow(intptr_t hWnd) { return hWnd != 0; }
intptr_t PostMessage(intptr_t hWnd, int32_t msg, int32_t wParam, int32_t lParam) { return hWnd != 0; }

uint32_t SleepEx(uint32_t dwMilliseconds, int32_t bAlertable)
{
	usleep(dwMilliseconds * 1000);
	return 0;
}

/* no short names here: the path is its own short form */
int32_t GetShortPathName(const char *path, char *shortPath, int32_t len)
{
	int32_t n = (int32_t)strlen(path);
	if (n >= len) return n + 1;
	memcpy(shortPath, path, n + 1);
	return n;
}

/* a font handle keeps the LOGFONT it was made from */
intptr_t CreateFontIndirect(const LOGFONT *lplf)
{
	if (!lplf || g_fonts_count >= MAX_FONTS) return 0;
	g_fonts[g_fonts_count] = *lplf;
	return ++g_fonts_count;
}

const LOGFONT *font_from_handle(intptr_t hFont)
{
	return (hFont > 0 && hFont <= g_fonts_count) ? &g_fonts[hFont - 1] : NULL;
}
