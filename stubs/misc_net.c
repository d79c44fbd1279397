/* Engine stand-in, misc area: the downloader and the FTP uploads, through libcurl to whatever host the caller names.
   Transfers go on in one curl multi handle that ConsoleWait runs (net_poll); their events come from there. */
#include "misc.h"
#include <stdio.h>
#include <errno.h>
#include <unistd.h>
#include <curl/curl.h>

/* enumDownloaderEvents */
enum { DL_COMPLETED, DL_FAILED, DL_PROGRESS, DL_INVALID_FILE, DL_STARTED, DL_STOPPED };
enum { KIND_DL = 1, KIND_FTP };

#define DOWNLOADERS 8
#define DL_SESSIONS 64 /* the session ids go from 1 to 64 */

typedef struct {
	int kind, state; /* 0 never used, 1 queued, 2 running, 3 over */
	CURL *h;
	struct curl_slist *hdr;
	char *url, *user, *pass, *path;
	FILE *f;
	uint8_t *mem;
	int64_t cap, got, last_got, last_ms;
	int cache_off, timed_out, perc, data_ms;
} dl_session_t;

typedef struct {
	intptr_t hwnd;
	int used, conn_ms, data_ms, parallel, file_exc;
	dl_session_t s[DL_SESSIONS];
} downloader_t;

typedef struct {
	int kind;
	CURL *h;
	FILE *f;
	char *tmp;
	int64_t size;
	int perc, running;
} ftp_t;

static CURLM *g_multi;
static downloader_t g_dl[DOWNLOADERS];
static ftp_t g_ftp[MAX_RECORDERS];

void *net_multi(void)
{
	if (!g_multi) {
		curl_global_init(CURL_GLOBAL_DEFAULT);
		g_multi = curl_multi_init();
		engine_add_poller(net_poll);
	}
	return g_multi;
}

/* to the callback registered for the downloader's control handle */
static void dl_event(intptr_t hwnd, int ev, int id, int a, int b, int c)
{
	for (int i = 0; i < MAX_RECORDERS; i++)
		if (g_rec[i].used && g_rec[i].hwnd == hwnd && g_rec[i].cb[CB_DOWNLOADER]) ((cb_int5_t)g_rec[i].cb[CB_DOWNLOADER])(ev, id, a, b, c);
}

static downloader_t *dl_get(intptr_t hwnd)
{
	for (int i = 0; i < DOWNLOADERS; i++) if (g_dl[i].used && g_dl[i].hwnd == hwnd) return &g_dl[i];
	return NULL;
}

int16_t djDownloaderCreate(intptr_t hCtrlHandle, int32_t nTimeoutConnectionInMs, int32_t nTimeoutDataInMs)
{
	if (dl_get(hCtrlHandle)) return ERR_ALREADY_EXISTS;
	if (nTimeoutConnectionInMs < 0 || nTimeoutDataInMs < 0) return ERR_DOWNLOADER_INVALID_PARAM;
	for (int i = 0; i < DOWNLOADERS; i++) {
		if (g_dl[i].used) continue;
		memset(&g_dl[i], 0, sizeof g_dl[i]);
		g_dl[i] = (downloader_t){ .hwnd = hCtrlHandle, .used = 1, .conn_ms = nTimeoutConnectionInMs, .data_ms = nTimeoutDataInMs, .parallel = 1 };
		net_multi();
		return ERR_NOERROR;
	}
	return ERR_NOT_ENOUGH_MEMORY;
}

int16_t djDownloaderSetTimeouts(intptr_t hCtrlHandle, int32_t nTimeoutConnectionInMs, int32_t nTimeoutDataInMs)
{
	downloader_t *d = dl_get(hCtrlHandle);
	if (!d) return ERR_DOWNLOADER_INVALID_SERVICE;
	if (nTimeoutConnectionInMs < 0 || nTimeoutDataInMs < 0) return ERR_DOWNLOADER_INVALID_PARAM;
	d->conn_ms = nTimeoutConnectionInMs;
	d->data_ms = nTimeoutDataInMs;
	return ERR_NOERROR;
}

/* without parallel download the sessions wait in turn */
int16_t djDownloaderEnableParallelDownload(intptr_t hCtrlHandle, int32_t bEnableParallelDownload)
{
	downloader_t *d = dl_get(hCtrlHandle);
	if (!d) return ERR_DOWNLOADER_INVALID_SERVICE;
	d->parallel = bEnableParallelDownload != 0;
	return ERR_NOERROR;
}

/* the errno of the last local file that couldn't be written, 0 when none */
int16_t djDownloaderLastFileExceptionGet(intptr_t hCtrlHandle)
{
	downloader_t *d = dl_get(hCtrlHandle);
	return d ? d->file_exc : ERR_DOWNLOADER_INVALID_SERVICE;
}

static size_t dl_write(char *data, size_t size, size_t n, void *ud)
{
	dl_session_t *s = ud;
	n *= size;
	if (s->f) { if (fwrite(data, 1, n, s->f) != n) return 0; }
	else if (s->got + (int64_t)n > s->cap) return 0;
	else memcpy(s->mem + s->got, data, n);
	s->got += n;
	return n;
}

/* the data timeout: no byte for longer than asked ends the session */
static int dl_xfer(void *ud, curl_off_t dltotal, curl_off_t dlnow, curl_off_t ultotal, curl_off_t ulnow)
{
	dl_session_t *s = ud;
	if (s->got != s->last_got) { s->last_got = s->got; s->last_ms = now_ms(); }
	return s->timed_out = s->data_ms > 0 && now_ms() - s->last_ms > s->data_ms;
}

/* an easy handle with the caller's credentials and the downloader's timeouts */
static CURL *dl_easy(downloader_t *d, const char *url, const char *user, const char *pass, struct curl_slist *hdr)
{
	CURL *h = curl_easy_init();
	curl_easy_setopt(h, CURLOPT_URL, url);
	curl_easy_setopt(h, CURLOPT_NOSIGNAL, 1L);
	curl_easy_setopt(h, CURLOPT_FOLLOWLOCATION, 1L);
	curl_easy_setopt(h, CURLOPT_FAILONERROR, 1L);
	if (d->conn_ms > 0) curl_easy_setopt(h, CURLOPT_CONNECTTIMEOUT_MS, (long)d->conn_ms);
	if (user && *user) curl_easy_setopt(h, CURLOPT_USERNAME, user);
	if (pass && *pass) curl_easy_setopt(h, CURLOPT_PASSWORD, pass);
	if (hdr) curl_easy_setopt(h, CURLOPT_HTTPHEADER, hdr);
	return h;
}

/* libcurl's outcome as the engine's error */
static int dl_error(CURL *h, CURLcode c, int timed_out, int got)
{
	long http = 0;
	curl_easy_getinfo(h, CURLINFO_RESPONSE_CODE, &http);
	if (c == CURLE_OK) return ERR_NOERROR;
	if (timed_out) return ERR_DOWNLOADER_DATA_TIMEOUT;
	switch (c) {
	case CURLE_UNSUPPORTED_PROTOCOL: return ERR_DOWNLOADER_INVALID_SERVICE;
	case CURLE_URL_MALFORMAT: return ERR_DOWNLOADER_INVALID_PARAM;
	case CURLE_COULDNT_RESOLVE_HOST: case CURLE_COULDNT_CONNECT: return ERR_DOWNLOADER_URL_NOT_FOUND;
	case CURLE_OPERATION_TIMEDOUT: return got ? ERR_DOWNLOADER_DATA_TIMEOUT : ERR_DOWNLOADER_CONNECTION_TIMEOUT;
	case CURLE_HTTP_RETURNED_ERROR: case CURLE_REMOTE_FILE_NOT_FOUND: return http == 404 || c == CURLE_REMOTE_FILE_NOT_FOUND ? ERR_DOWNLOADER_FILE_NOT_FOUND : ERR_DOWNLOADER_REMOTE_FILE_FAILURE;
	default: return ERR_DOWNLOADER_REMOTE_FILE_FAILURE;
	}
}

int16_t djDownloaderSessionDataSizeGetDotNet(intptr_t hCtrlHandle, const uint16_t *strURL, const uint16_t *strUsername, const uint16_t *strPassword, int32_t *nDataSize, int32_t *nSdkError, uint16_t *strMsg, uint32_t nLength)
{
	downloader_t *d = dl_get(hCtrlHandle);
	char *url = w2u(strURL), *user = w2u(strUsername), *pass = w2u(strPassword), msg[CURL_ERROR_SIZE] = "";
	curl_off_t len = -1;
	CURL *h;
	CURLcode c;
	int err = ERR_DOWNLOADER_INVALID_SERVICE;
	if (d) {
		h = dl_easy(d, url, user, pass, NULL);
		curl_easy_setopt(h, CURLOPT_NOBODY, 1L);
		curl_easy_setopt(h, CURLOPT_ERRORBUFFER, msg);
		if (d->data_ms > 0) curl_easy_setopt(h, CURLOPT_TIMEOUT_MS, (long)(d->conn_ms + d->data_ms));
		c = curl_easy_perform(h);
		curl_easy_getinfo(h, CURLINFO_CONTENT_LENGTH_DOWNLOAD_T, &len);
		*nSdkError = c;
		if (!(err = dl_error(h, c, 0, 0))) *nDataSize = len >= 0 ? (int32_t)len : 0;
		curl_easy_cleanup(h);
	}
	put_wstr(strMsg, nLength, msg);
	free(url); free(user); free(pass);
	return err;
}

static void dl_session_free(dl_session_t *s, int state)
{
	if (s->h) { curl_multi_remove_handle(g_multi, s->h); curl_easy_cleanup(s->h); }
	if (s->f) fclose(s->f);
	curl_slist_free_all(s->hdr);
	free(s->url); free(s->user); free(s->pass);
	s->h = NULL; s->f = NULL; s->hdr = NULL; s->url = s->user = s->pass = NULL;
	s->state = state;
}

static void dl_run(downloader_t *d, dl_session_t *s)
{
	s->h = dl_easy(d, s->url, s->user, s->pass, s->hdr);
	curl_easy_setopt(s->h, CURLOPT_WRITEFUNCTION, dl_write);
	curl_easy_setopt(s->h, CURLOPT_WRITEDATA, s);
	curl_easy_setopt(s->h, CURLOPT_NOPROGRESS, 0L);
	curl_easy_setopt(s->h, CURLOPT_XFERINFOFUNCTION, dl_xfer);
	curl_easy_setopt(s->h, CURLOPT_XFERINFODATA, s);
	curl_easy_setopt(s->h, CURLOPT_PRIVATE, s);
	s->last_ms = now_ms();
	s->data_ms = d->data_ms;
	s->state = 2;
	curl_multi_add_handle(g_multi, s->h);
}

static int32_t dl_start(intptr_t hwnd, const char *url, const char *user, const char *pass, const char *path, uint8_t *mem, int64_t cap, int cache_off)
{
	downloader_t *d = dl_get(hwnd);
	dl_session_t *s = NULL;
	int running = 0;
	if (!d) return ERR_DOWNLOADER_INVALID_SERVICE;
	if (!url || !*url) return ERR_DOWNLOADER_INVALID_PARAM;
	for (int i = 0; i < DL_SESSIONS; i++) {
		if (d->s[i].state == 1 || d->s[i].state == 2) running++;
		else if (!s || (s->state && !d->s[i].state)) s = &d->s[i];
	}
	if (!s) return ERR_NOT_ENOUGH_MEMORY;
	free(s->path);
	memset(s, 0, sizeof *s);
	s->kind = KIND_DL;
	s->perc = -1;
	s->path = strdup(path ? path : "");
	if (path && !(s->f = fopen(path, "wb"))) { d->file_exc = errno; s->state = 3; return ERR_DOWNLOADER_LOCAL_FILE_FAILURE; }
	s->mem = mem;
	s->cap = cap;
	s->url = strdup(url);
	s->user = strdup(user ? user : "");
	s->pass = strdup(pass ? pass : "");
	if (cache_off) s->hdr = curl_slist_append(curl_slist_append(NULL, "Cache-Control: no-cache"), "Pragma: no-cache");
	s->state = 1;
	dl_event(hwnd, DL_STARTED, (int)(s - d->s) + 1, 0, 0, 0);
	if (d->parallel || !running) dl_run(d, s);
	return (int32_t)(s - d->s) + 1;
}

int32_t djDownloaderSessionStartToFile(intptr_t hCtrlHandle, const char *strURL, const char *strUsername, const char *strPassword, const char *strDestinationPath, int32_t bDisableCache)
{
	if (!strDestinationPath || !*strDestinationPath) return ERR_DOWNLOADER_INVALID_PARAM;
	return dl_start(hCtrlHandle, strURL, strUsername, strPassword, strDestinationPath, NULL, 0, bDisableCache);
}

/* the caller's buffer must stay valid until the session is over */
int32_t djDownloaderSessionStartToMemory(intptr_t hCtrlHandle, const char *strURL, const char *strUsername, const char *strPassword, intptr_t pBuffer, int32_t nBufferLength, int32_t bDisableCache)
{
	if (!pBuffer || nBufferLength <= 0) return ERR_DOWNLOADER_INVALID_MEMORY;
	return dl_start(hCtrlHandle, strURL, strUsername, strPassword, NULL, (uint8_t *)pBuffer, nBufferLength, bDisableCache);
}

static dl_session_t *dl_session(intptr_t hwnd, int32_t id, int *err)
{
	downloader_t *d = dl_get(hwnd);
	*err = !d ? ERR_DOWNLOADER_INVALID_SERVICE : id < 1 || id > DL_SESSIONS || !d->s[id - 1].state ? ERR_DOWNLOADER_INVALID_PARAM : 0;
	return *err ? NULL : &d->s[id - 1];
}

int16_t djDownloaderSessionStop(intptr_t hCtrlHandle, int32_t nDllSessionUniqueId)
{
	int err;
	dl_session_t *s = dl_session(hCtrlHandle, nDllSessionUniqueId, &err);
	if (!s) return err;
	if (s->state == 3) return ERR_INVALID_STATE;
	dl_session_free(s, 3);
	dl_event(hCtrlHandle, DL_STOPPED, nDllSessionUniqueId, 0, 0, 0);
	return ERR_NOERROR;
}

int32_t djDownloaderSessionPathnameGetDotNet(intptr_t hCtrlHandle, int32_t nDllSessionUniqueId, uint16_t *strPathname, uint32_t nLength)
{
	int err;
	dl_session_t *s = dl_session(hCtrlHandle, nDllSessionUniqueId, &err);
	if (s) put_wstr(strPathname, nLength, s->path);
	return err;
}

int16_t djDownloaderDestroy(intptr_t hCtrlHandle)
{
	downloader_t *d = dl_get(hCtrlHandle);
	if (!d) return ERR_DOWNLOADER_INVALID_SERVICE;
	for (int i = 0; i < DL_SESSIONS; i++) {
		if (d->s[i].state == 1 || d->s[i].state == 2) dl_event(hCtrlHandle, DL_STOPPED, i + 1, 0, 0, 0);
		dl_session_free(&d->s[i], 0);
		free(d->s[i].path);
	}
	d->used = 0;
	return ERR_NOERROR;
}

/* --- FTP uploads, one for each recorder --- */

static void ftp_end(recorder_t *r, ftp_t *u, int err)
{
	if (u->h) { curl_multi_remove_handle(g_multi, u->h); curl_easy_cleanup(u->h); }
	if (u->f) fclose(u->f);
	if (u->tmp) unlink(u->tmp);
	free(u->tmp);
	memset(u, 0, sizeof *u);
	/* the last percentage event tells the outcome: 100 and no error, or the error */
	fire_recorder_event(r, EV_REC_SOUND_UPLOAD_PERC, err ? 0 : 100, err, 0, 0);
}

static int ftp_error(CURLcode c)
{
	switch (c) {
	case CURLE_OK: return ERR_NOERROR;
	case CURLE_COULDNT_RESOLVE_HOST: case CURLE_COULDNT_CONNECT: case CURLE_LOGIN_DENIED: case CURLE_OPERATION_TIMEDOUT:
	case CURLE_URL_MALFORMAT: case CURLE_WEIRD_SERVER_REPLY: return ERR_FTP_CONNECTION_FAILED;
	case CURLE_REMOTE_ACCESS_DENIED: return ERR_FTP_DIRECTORY_NOT_FOUND;
	default: return ERR_FTP_UPLOAD_FAILURE;
	}
}

static int16_t ftp_start(int16_t nRecorder, const char *in, char *tmp, const char *host, const char *user, const char *pass, int32_t port, int32_t passive, const char *dir, const char *name)
{
	recorder_t *r = rec_get(nRecorder);
	ftp_t *u;
	char *url;
	const char *base;
	if (!r) return ERR_INVALID_RECORDER;
	u = &g_ftp[rec_index(r)];
	if (u->running) return ERR_RECORDER_BUSY;
	if (!host || !*host || port < 0 || port > 65535) return ERR_FTP_CONNECTION_FAILED;
	if (!(u->f = fopen(in, "rb"))) return ERR_INVALID_FILE;
	fseek(u->f, 0, SEEK_END);
	u->size = ftell(u->f);
	fseek(u->f, 0, SEEK_SET);
	base = name && *name ? name : strrchr(in, '/') ? strrchr(in, '/') + 1 : in;
	dir = dir ? dir + strspn(dir, "/") : "";
	url = malloc(strlen(host) + strlen(dir) + strlen(base) + 32);
	sprintf(url, "ftp://%s:%d/%s%s%s", host, port ? port : 21, dir, *dir && dir[strlen(dir) - 1] != '/' ? "/" : "", base);
	u->kind = KIND_FTP;
	u->tmp = tmp;
	u->h = curl_easy_init();
	curl_easy_setopt(u->h, CURLOPT_URL, url);
	curl_easy_setopt(u->h, CURLOPT_NOSIGNAL, 1L);
	curl_easy_setopt(u->h, CURLOPT_UPLOAD, 1L);
	curl_easy_setopt(u->h, CURLOPT_READDATA, u->f);
	curl_easy_setopt(u->h, CURLOPT_INFILESIZE_LARGE, (curl_off_t)u->size);
	curl_easy_setopt(u->h, CURLOPT_CONNECTTIMEOUT_MS, 10000L);
	curl_easy_setopt(u->h, CURLOPT_PRIVATE, u);
	if (user && *user) curl_easy_setopt(u->h, CURLOPT_USERNAME, user);
	if (pass && *pass) curl_easy_setopt(u->h, CURLOPT_PASSWORD, pass);
	if (!passive) curl_easy_setopt(u->h, CURLOPT_FTPPORT, "-");
	free(url);
	u->running = 1;
	u->perc = -1;
	curl_multi_add_handle(net_multi(), u->h);
	return ERR_NOERROR;
}

int16_t djRequestUploadFileToFTP(int16_t nRecorder, const char *strInputPathname, const char *strHost, const char *strUsername, const char *strPassword, int32_t nPort, int32_t bPassiveMode, const char *strDirectory, const char *strFilename)
{
	return ftp_start(nRecorder, strInputPathname ? strInputPathname : "", NULL, strHost, strUsername, strPassword, nPort, bPassiveMode, strDirectory, strFilename);
}

/* the recorded sound goes up as a WAV file, named recording.wav when the caller gives no name */
int16_t djRequestUploadToFTP(int16_t nRecorder, const char *strHost, const char *strUsername, const char *strPassword, int32_t nPort, int32_t bPassiveMode, const char *strDirectory, const char *strFilename)
{
	recorder_t *r = rec_get(nRecorder);
	char *tmp;
	sound_t s;
	int err;
	if (!r) return ERR_INVALID_RECORDER;
	if (g_ftp[rec_index(r)].running) return ERR_RECORDER_BUSY;
	tmp = temp_path("recording.wav");
	pthread_mutex_lock(&r->lock);
	s = (sound_t){ r->pcm, r->frames, r->rate, r->channels };
	err = !s.pcm || !s.frames ? ERR_RECORDER_EMPTY : sound_write_file(tmp, ENC_WAV, 0, &s);
	pthread_mutex_unlock(&r->lock);
	if (!err) err = ftp_start(nRecorder, tmp, tmp, strHost, strUsername, strPassword, nPort, bPassiveMode, strDirectory,
		strFilename && *strFilename ? strFilename : "recording.wav");
	if (err) { unlink(tmp); free(tmp); }
	return err;
}

int16_t djCancelUploadToFTP(int16_t nRecorder)
{
	recorder_t *r = rec_get(nRecorder);
	if (!r) return ERR_INVALID_RECORDER;
	if (!g_ftp[rec_index(r)].running) return ERR_INVALID_STATE;
	ftp_end(r, &g_ftp[rec_index(r)], ERR_FTP_UPLOAD_CANCELED);
	return ERR_NOERROR;
}

/* --- the transfers go on --- */

void net_poll(void)
{
	int running, left;
	CURLMsg *m;
	if (!g_multi) return;
	curl_multi_perform(g_multi, &running);
	/* progress first: a transfer may end within the same run */
	for (int i = 0; i < DOWNLOADERS; i++)
		for (int k = 0; k < DL_SESSIONS && g_dl[i].used; k++) {
			dl_session_t *s = &g_dl[i].s[k];
			curl_off_t total = -1;
			int perc;
			if (s->state != 2 || !s->got) continue;
			curl_easy_getinfo(s->h, CURLINFO_CONTENT_LENGTH_DOWNLOAD_T, &total);
			perc = total > 0 ? (int)(s->got * 100 / total) : 0;
			if (perc != s->perc) { s->perc = perc; dl_event(g_dl[i].hwnd, DL_PROGRESS, k + 1, (int)s->got, (int)total, perc); }
		}
	while ((m = curl_multi_info_read(g_multi, &left))) {
		int *kind = NULL;
		if (m->msg != CURLMSG_DONE) continue;
		curl_easy_getinfo(m->easy_handle, CURLINFO_PRIVATE, (char **)&kind);
		if (*kind == KIND_FTP) {
			ftp_t *u = (ftp_t *)kind;
			ftp_end(&g_rec[u - g_ftp], u, ftp_error(m->data.result));
		} else {
			dl_session_t *s = (dl_session_t *)kind;
			int id = 0, err;
			intptr_t hwnd = 0;
			for (int i = 0; i < DOWNLOADERS; i++) if (s >= g_dl[i].s && s < g_dl[i].s + DL_SESSIONS) { id = (int)(s - g_dl[i].s) + 1; hwnd = g_dl[i].hwnd; }
			err = dl_error(s->h, m->data.result, s->timed_out, s->got > 0);
			if (!err && s->f && fflush(s->f) != 0) err = ERR_DOWNLOADER_LOCAL_FILE_FAILURE;
			if (m->data.result == CURLE_WRITE_ERROR) err = s->f ? ERR_DOWNLOADER_LOCAL_FILE_FAILURE : ERR_DOWNLOADER_INVALID_MEMORY;
			dl_session_free(s, 3);
			if (err) dl_event(hwnd, DL_FAILED, id, err, 0, 0);
			else dl_event(hwnd, DL_COMPLETED, id, (int)s->got, 0, 0);
		}
	}
	/* without parallel download, a queued session starts when none runs */
	for (int i = 0; i < DOWNLOADERS; i++) {
		downloader_t *d = &g_dl[i];
		int busy = 0;
		for (int k = 0; k < DL_SESSIONS && d->used; k++) busy |= d->s[k].state == 2;
		for (int k = 0; k < DL_SESSIONS && d->used && !busy; k++)
			if (d->s[k].state == 1) { dl_run(d, &d->s[k]); busy = !d->parallel; }
	}
	for (int i = 0; i < MAX_RECORDERS; i++) {
		ftp_t *u = &g_ftp[i];
		curl_off_t up = 0;
		int perc;
		if (!u->running) continue;
		curl_easy_getinfo(u->h, CURLINFO_SIZE_UPLOAD_T, &up);
		perc = u->size > 0 ? (int)(up * 100 / u->size) : 0;
		if (perc < 100 && perc != u->perc) { u->perc = perc; fire_recorder_event(&g_rec[i], EV_REC_SOUND_UPLOAD_PERC, perc, 0, 0, 0); }
	}
}
