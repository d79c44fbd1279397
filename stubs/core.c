/* Engine stand-in: recorders, players, callbacks, events, versions, licence and common helpers. */
#include "engine.h"
#include "sound.h"
#include "misc.h"
#include <stdio.h>
#include <time.h>
#include <unistd.h>

#define ENGINE_VERSION "7, 3, 0, 1"
#define ENGINE_BUILD 7301

recorder_t g_rec[MAX_RECORDERS];
void *g_cb_core_audio;
void *g_cb_device_change;
char g_temp_folder[1024] = "/tmp";
sound_t g_clipboard;
pthread_mutex_t g_clipboard_lock = PTHREAD_MUTEX_INITIALIZER;
int g_asio_started[STANDIN_ASIO];
int g_wasapi_started[2][STANDIN_WASAPI_CAPTURE];

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static poller_t g_pollers[16];
static int g_pollers_count;
static int g_last_error;

recorder_t *rec_get(int idx)
{
	if (idx >= PLAYER_BASE) idx -= PLAYER_BASE;
	if (idx < 0 || idx >= MAX_RECORDERS || !g_rec[idx].used) return NULL;
	return &g_rec[idx];
}

int rec_index(const recorder_t *r)
{
	return (int)(r - g_rec);
}

int64_t now_ms(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

void put_wstr(uint16_t *buf, int32_t len, const char *s)
{
	int32_t i = 0;
	const unsigned char *p = (const unsigned char *)(s ? s : "");
	if (!buf || len <= 0) return;
	while (*p && i < len) {
		uint32_t c = *p++;
		if (c >= 0xf0 && p[0] && p[1] && p[2]) { c = ((c & 7) << 18) | ((p[0] & 63) << 12) | ((p[1] & 63) << 6) | (p[2] & 63); p += 3; }
		else if (c >= 0xe0 && p[0] && p[1]) { c = ((c & 15) << 12) | ((p[0] & 63) << 6) | (p[1] & 63); p += 2; }
		else if (c >= 0xc0 && p[0]) { c = ((c & 31) << 6) | (p[0] & 63); p += 1; }
		if (c >= 0x10000) {
			if (i + 1 >= len) break;
			c -= 0x10000;
			buf[i++] = (uint16_t)(0xd800 | (c >> 10));
			buf[i++] = (uint16_t)(0xdc00 | (c & 0x3ff));
		} else buf[i++] = (uint16_t)c;
	}
	while (i < len) buf[i++] = 0;
}

char *w2u(const uint16_t *w)
{
	size_t n = 0, o = 0;
	char *s;
	if (!w) return strdup("");
	while (w[n]) n++;
	s = malloc(n * 3 + 1);
	for (size_t i = 0; i < n; i++) {
		uint32_t c = w[i];
		if (c >= 0xd800 && c < 0xdc00 && i + 1 < n) { c = 0x10000 + ((c - 0xd800) << 10) + (w[i + 1] - 0xdc00); i++; }
		if (c < 0x80) s[o++] = (char)c;
		else if (c < 0x800) { s[o++] = (char)(0xc0 | (c >> 6)); s[o++] = (char)(0x80 | (c & 63)); }
		else if (c < 0x10000) { s[o++] = (char)(0xe0 | (c >> 12)); s[o++] = (char)(0x80 | ((c >> 6) & 63)); s[o++] = (char)(0x80 | (c & 63)); }
		else { s = realloc(s, n * 3 + o + 5); s[o++] = (char)(0xf0 | (c >> 18)); s[o++] = (char)(0x80 | ((c >> 12) & 63)); s[o++] = (char)(0x80 | ((c >> 6) & 63)); s[o++] = (char)(0x80 | (c & 63)); }
	}
	s[o] = 0;
	return s;
}

void fire_recorder_event(recorder_t *r, int32_t nEvent, int32_t nData1, int32_t nData2, int64_t nData3, int64_t nData4)
{
	cb_recorder_events_t f = r ? (cb_recorder_events_t)r->cb[CB_RECORDER_EVENTS] : NULL;
	if (f) f(nEvent, nData1, nData2, (int32_t)(nData3 >> 32), (int32_t)(nData3 & 0xffffffff),
		(int32_t)(nData4 >> 32), (int32_t)(nData4 & 0xffffffff));
}

void engine_add_poller(poller_t p)
{
	pthread_mutex_lock(&g_lock);
	for (int i = 0; i < g_pollers_count; i++) if (g_pollers[i] == p) { pthread_mutex_unlock(&g_lock); return; }
	if (g_pollers_count < 16) g_pollers[g_pollers_count++] = p;
	pthread_mutex_unlock(&g_lock);
}

void engine_poll(void)
{
	for (int i = 0; i < g_pollers_count; i++) g_pollers[i]();
}

/* --- recorders and players --- */

int16_t djAddRecorder(intptr_t hCtrlHandle, int32_t nValue)
{
	pthread_mutex_lock(&g_lock);
	for (int i = 0; i < MAX_RECORDERS; i++) {
		if (g_rec[i].used) continue;
		memset(&g_rec[i], 0, sizeof g_rec[i]);
		pthread_mutex_init(&g_rec[i].lock, NULL);
		g_rec[i].used = 1;
		g_rec[i].player = -1;
		g_rec[i].hwnd = hCtrlHandle;
		g_rec[i].status = RECORD_STATUS_READY;
		pthread_mutex_unlock(&g_lock);
		return (int16_t)i;
	}
	pthread_mutex_unlock(&g_lock);
	return ERR_NOT_ENOUGH_MEMORY;
}

int16_t djRemoveRecorder(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	snd_forget(rec_index(r));
	free(r->pcm);
	r->pcm = NULL;
	r->used = 0;
	djDownloaderDestroy(r->hwnd); /* its downloader goes with it */
	return ERR_NOERROR;
}

/* each recorder has one player, which the library addresses by its own index */
int16_t djAddPlayerForRecorder(intptr_t hCtrlHandle, int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	r->player = nRecorder;
	return nRecorder;
}

int16_t djLinkRecorderToPlayer(int16_t nRecorder, int16_t nPlayer)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	if (nPlayer < 0 || nPlayer >= MAX_RECORDERS) return ERR_INVALID_PLAYER;
	r->player = nPlayer;
	return ERR_NOERROR;
}

int16_t djRemoveAllocatedPlayers(int16_t nPlayer, int32_t nCount)
{
	for (int i = 0; i < MAX_RECORDERS; i++)
		if (g_rec[i].used && g_rec[i].player >= nPlayer && g_rec[i].player < nPlayer + nCount) g_rec[i].player = -1;
	return ERR_NOERROR;
}

int16_t djGetRecorderStatus(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return RECORD_STATUS_NOT_READY;
	engine_poll();
	return (int16_t)r->status;
}

int16_t djRequestUniqueIdInPlaceOfHwndCtrl(int16_t nRecorder, intptr_t *hCtrlHandle)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	r->hwnd = 0x7000 + rec_index(r);
	if (hCtrlHandle) *hCtrlHandle = r->hwnd;
	return ERR_NOERROR;
}

/* --- engine life --- */

int16_t djGetInitInfo(int32_t nValue, const char *strInfo) { return ERR_NOERROR; }
int16_t djRecorderDotNetInit(const char *pstrCustomDspPlugin) { return ERR_NOERROR; }
int16_t djResetEngineDotNet(const char *pstrCustomDspPlugin) { return ERR_NOERROR; }
int16_t djStopRealTimeClock(void) { return ERR_NOERROR; }
int16_t djContainerIsWinService(void) { return 0; }
int16_t djEnableInternalEncoders(int32_t bEnable) { return ERR_NOERROR; } /* the stand-in's encoders are its own always */

/* a .NET object leaves the engine (its recorder is already removed): the last one takes the global callbacks away */
int16_t djDotNetExit(void)
{
	for (int i = 0; i < MAX_RECORDERS; i++) if (g_rec[i].used) return ERR_NOERROR;
	g_cb_core_audio = g_cb_device_change = NULL;
	return ERR_NOERROR;
}

char *djGetVersion(void) { return strdup(ENGINE_VERSION); }
int32_t djGetInternalBuild(void) { return ENGINE_BUILD; }
int16_t djGetLastError(void) { return (int16_t)g_last_error; }
int fail0(int err) { g_last_error = err; return 0; }

int16_t djSetFolderForTempFiles(const char *strPath)
{
	if (!strPath || access(strPath, W_OK) != 0) return ERR_INVALID_FILE;
	snprintf(g_temp_folder, sizeof g_temp_folder, "%s", strPath);
	return ERR_NOERROR;
}

/* runs the engine's pending work (conversions, captures, playback, events) for the time asked */
int16_t djConsoleWait(int32_t nWaitTimeMs)
{
	int64_t end = now_ms() + nWaitTimeMs;
	do {
		engine_poll();
		usleep(5000);
	} while (now_ms() < end);
	engine_poll();
	return ERR_NOERROR;
}

/* licence: no feature is ever unlocked by this stand-in */
int16_t djLasciaAndare(int16_t nFeatureIdentifier, int32_t nUserIdentifier) { return ERR_UNAVAIL_EDITION; }

/* the BASS modules of the maker's engine aren't part of the stand-in */
int16_t djGetBassModule(int16_t nModule, int32_t *hModule) { return ERR_NOT_IMPLEMENTED; }
int16_t djGetBassStreamRecorder(int16_t nRecorder, int32_t bRecordingStream, int32_t *hStream) { return rec_get(nRecorder) ? ERR_NOT_IMPLEMENTED : ERR_INVALID_RECORDER; }
int16_t djBassPluginStreamCreateFunc(const char *strPluginPathname, const char *strFuncName, int16_t nType) { return ERR_INVALID_PLUGIN; }

/* --- callbacks --- */

static int16_t cb_set(int16_t nRecorder, int slot, void *function)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	r->cb[slot] = function;
	return ERR_NOERROR;
}

#define CB_SETTERS(name, slot) \
	int16_t dj##name(int16_t nRecorder, void *function) { return cb_set(nRecorder, slot, function); } \
	int16_t dj##name##Ptr(int16_t nRecorder, int64_t function) { return cb_set(nRecorder, slot, (void *)(intptr_t)function); }

CB_SETTERS(CallbackForRecorderEventsSet, CB_RECORDER_EVENTS)
CB_SETTERS(CallbackSoundDoneSet, CB_SOUND_DONE)
CB_SETTERS(CallbackSoundStatusChangedSet, CB_SOUND_STATUS)
CB_SETTERS(CallbackEditorVuMeterValueChangeSet, CB_VU_VALUE)
CB_SETTERS(CallbackWaveformValueChangeSet, CB_WAVEFORM_VALUE)
CB_SETTERS(CallbackWaveformAnalyzerSelectionSet, CB_WA_SELECTION)
CB_SETTERS(CallbackWaveformAnalyzerRangeSet, CB_WA_RANGE)
CB_SETTERS(CallbackWaveformAnalyzerWidthSet, CB_WA_WIDTH)
CB_SETTERS(CallbackWaveformAnalyzerMouseNotifSet, CB_WA_MOUSE)
CB_SETTERS(CallbackWaveformAnalyzerLineMovedSet, CB_WA_LINE_MOVED)
CB_SETTERS(CallbackWaveformAnalyzerLineReachedSet, CB_WA_LINE_REACHED)
CB_SETTERS(CallbackWaveformAnalyzerPaintDoneSet, CB_WA_PAINT_DONE)
CB_SETTERS(CallbackWaveformScrollerMouseNotifSet, CB_WS_MOUSE)
CB_SETTERS(CallbackWaveformScrollerManualScrollSet, CB_WS_MANUAL_SCROLL)
CB_SETTERS(CallbackWaveformAnalyzerHorzLineMovedSet, CB_WA_HLINE_MOVED)
CB_SETTERS(CallbackWaveformAnalyzerHorzLineReachedSet, CB_WA_HLINE_REACHED)
CB_SETTERS(CallbackWaveformAnalyzerHorzLineLeavedSet, CB_WA_HLINE_LEAVED)
CB_SETTERS(CallbackWaveformAnalyzerWaveRangeReachedSet, CB_WA_RANGE_REACHED)
CB_SETTERS(CallbackWaveformAnalyzerWaveRangeLeavedSet, CB_WA_RANGE_LEAVED)
CB_SETTERS(CallbackWaveformAnalyzerGraphItemClickSet, CB_WA_ITEM_CLICK)
CB_SETTERS(CallbackWaveformAnalyzerGraphItemDblClickSet, CB_WA_ITEM_DBLCLICK)
CB_SETTERS(CallbackForWAnalyzerSpectralViewStartEventsSet, CB_WA_SPECTRAL_START)
CB_SETTERS(CallbackForWAnalyzerSpectralViewStopEventsSet, CB_WA_SPECTRAL_DONE)
CB_SETTERS(CallbackForZipOperationPercSet, CB_ZIP_PERC)

int16_t djCallbackSetLastErrorSet(int16_t nRecorder, void *function) { return cb_set(nRecorder, CB_SET_LAST_ERROR, function); }
int16_t djCallbackManagerCreate(intptr_t hCtrlHandle) { return ERR_NOERROR; }

int16_t djCallbackForCoreAudioEventsSet(void *function) { g_cb_core_audio = function; return ERR_NOERROR; }
int16_t djCallbackForCoreAudioEventsSetPtr(int64_t function) { g_cb_core_audio = (void *)(intptr_t)function; return ERR_NOERROR; }
int16_t djCallbackDeviceChangeSet(void *function) { g_cb_device_change = function; return ERR_NOERROR; }
int16_t djCallbackDeviceChangeSetPtr(int64_t function) { g_cb_device_change = (void *)(intptr_t)function; return ERR_NOERROR; }
/* the downloader's events go to the recorder whose control handle registered them */
static int16_t cb_set_hwnd(intptr_t h, void *function)
{
	for (int i = 0; i < MAX_RECORDERS; i++) if (g_rec[i].used && g_rec[i].hwnd == h) g_rec[i].cb[CB_DOWNLOADER] = function;
	return ERR_NOERROR;
}
int16_t djCallbackForDownloaderEventsParamSet(intptr_t hHWndCtrl, void *function) { return cb_set_hwnd(hHWndCtrl, function); }
int16_t djCallbackForDownloaderEventsParamSetPtr(intptr_t hHWndCtrl, int64_t function) { return cb_set_hwnd(hHWndCtrl, (void *)(intptr_t)function); }
