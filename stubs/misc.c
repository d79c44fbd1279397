/* Engine stand-in, misc area: zip archives (libzip), file encryption, formatted times, video extraction. */
#include "misc.h"
#include "record.h"
#include <stdio.h>
#include <errno.h>
#include <unistd.h>
#include <dirent.h>
#include <sys/stat.h>
#include <zip.h>

typedef void (*cb_short_t)(int16_t n);

char *temp_path(const char *tag)
{
	static int n;
	char *p = malloc(strlen(g_temp_folder) + strlen(tag) + 48);
	sprintf(p, "%s/asr-%d-%d-%s", g_temp_folder, (int)getpid(), ++n, tag);
	return p;
}

static int64_t file_size(const char *path)
{
	struct stat st;
	return path && stat(path, &st) == 0 ? (int64_t)st.st_size : -1;
}

/* a whole file in memory; NULL when it can't be read */
static uint8_t *file_read(const char *path, int64_t *len)
{
	FILE *f = path ? fopen(path, "rb") : NULL;
	uint8_t *b;
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	*len = ftell(f);
	fseek(f, 0, SEEK_SET);
	b = malloc(*len + 1);
	if (fread(b, 1, *len, f) != (size_t)*len) { free(b); b = NULL; }
	fclose(f);
	return b;
}

static int file_write(const char *path, const void *b, int64_t len)
{
	FILE *f = path ? fopen(path, "wb") : NULL;
	int ok;
	if (!f) return ERR_CANNOT_CREATE_FILE;
	ok = fwrite(b, 1, len, f) == (size_t)len;
	return fclose(f) == 0 && ok ? ERR_NOERROR : ERR_CANNOT_CREATE_FILE;
}

/* --- zip archives: one open archive for each recorder (the library names it as index + 1000) --- */

typedef struct {
	zip_t *za;
	char *path, *pass;
	int method; /* libzip's ZIP_EM_* for the entries added */
	int perc;
} zipst_t;

static zipst_t g_zip[MAX_RECORDERS];

static void zip_perc(recorder_t *r, int perc)
{
	zipst_t *z = &g_zip[rec_index(r)];
	cb_short_t f = (cb_short_t)r->cb[CB_ZIP_PERC];
	if (perc == z->perc) return;
	z->perc = perc;
	if (f) f((int16_t)perc);
}

static void zip_progress(zip_t *za, double done, void *ud)
{
	zip_perc(ud, (int)(done * 100 + 0.5));
}

static zipst_t *zip_of(int16_t nRecorder, int *err)
{
	recorder_t *r = rec_get(nRecorder);
	*err = !r ? ERR_INVALID_RECORDER : !g_zip[rec_index(r)].za ? ERR_INVALID_STATE : ERR_NOERROR;
	return *err ? NULL : &g_zip[rec_index(r)];
}

static void zip_drop(zipst_t *z)
{
	if (z->za) zip_discard(z->za);
	free(z->path);
	free(z->pass);
	memset(z, 0, sizeof *z);
}

static int zip_attach(recorder_t *r, const char *path, int flags)
{
	zipst_t *z = &g_zip[rec_index(r)];
	int ze = 0;
	zip_t *za = zip_open(path, flags, &ze);
	if (!za) return ze == ZIP_ER_EXISTS ? ERR_ALREADY_EXISTS : ze == ZIP_ER_NOENT || ze == ZIP_ER_NOZIP || ze == ZIP_ER_INCONS ? ERR_INVALID_FILE : ERR_CANNOT_CREATE_FILE;
	if (z->pass && *z->pass) zip_set_default_password(za, z->pass);
	zip_register_progress_callback_with_state(za, 0.01, zip_progress, NULL, r);
	z->za = za;
	return ERR_NOERROR;
}

static int zip_start(int16_t nRecorder, const uint16_t *path, const uint16_t *pass, int method, int flags)
{
	recorder_t *r = rec_get(nRecorder);
	zipst_t *z;
	int err;
	if (!r) return ERR_INVALID_RECORDER;
	z = &g_zip[rec_index(r)];
	zip_drop(z);
	z->path = w2u(path);
	z->pass = w2u(pass);
	z->method = method;
	if ((err = zip_attach(r, z->path, flags)) != ERR_NOERROR) zip_drop(z);
	return err;
}

int16_t djZipOpenFileW(int16_t nRecorder, const uint16_t *strZipFilePathname, const uint16_t *strPassword)
{
	return zip_start(nRecorder, strZipFilePathname, strPassword, ZIP_EM_NONE, 0);
}

/* enumZipEncryptionTypes: none, traditional PKWARE, AES 128, 192, 256 */
int16_t djZipCreateFileW(int16_t nRecorder, const uint16_t *strZipFilePathname, int16_t nEncryptionType, const uint16_t *strPassword, int32_t bReplaceExisting)
{
	static const int methods[] = { ZIP_EM_NONE, ZIP_EM_TRAD_PKWARE, ZIP_EM_AES_128, ZIP_EM_AES_192, ZIP_EM_AES_256 };
	if (nEncryptionType < 0 || nEncryptionType > 4) return ERR_VALUE_OUT_OF_RANGE;
	if (nEncryptionType && (!strPassword || !strPassword[0])) return ERR_INVALID_PASSWORD;
	return zip_start(nRecorder, strZipFilePathname, strPassword, methods[nEncryptionType], ZIP_CREATE | (bReplaceExisting ? ZIP_TRUNCATE : ZIP_EXCL));
}

/* changes not saved are dropped */
int16_t djZipCloseFile(int16_t nRecorder)
{
	int err;
	zipst_t *z = zip_of(nRecorder, &err);
	if (z) zip_drop(z);
	return err;
}

/* writes the archive with its changes and keeps it open */
int16_t djZipSaveFile(int16_t nRecorder)
{
	int err;
	zipst_t *z = zip_of(nRecorder, &err);
	recorder_t *r = rec_get(nRecorder);
	if (!z) return err;
	z->perc = -1;
	if (zip_close(z->za) != 0) return ERR_CANNOT_CREATE_FILE;
	z->za = NULL;
	return zip_attach(r, z->path, ZIP_CREATE);
}

/* the index of the n-th entry that isn't deleted, -1 when none */
static zip_int64_t zip_nth(zip_t *za, int64_t n)
{
	zip_stat_t st;
	zip_int64_t k = zip_get_num_entries(za, 0);
	for (zip_int64_t i = 0; i < k; i++)
		if (zip_stat_index(za, i, 0, &st) == 0 && n-- == 0) return i;
	return -1;
}

int16_t djZipEntriesNumGet(int16_t nRecorder, int32_t *nCount)
{
	int err, n = 0;
	zipst_t *z = zip_of(nRecorder, &err);
	if (!z) return err;
	while (zip_nth(z->za, n) >= 0) n++;
	*nCount = n;
	return ERR_NOERROR;
}

int32_t djZipEntryGetName(int16_t nRecorder, int32_t nEntryIndex, int32_t *bIsDirectory, uint16_t *strName, int32_t *nLength)
{
	int err;
	zipst_t *z = zip_of(nRecorder, &err);
	zip_int64_t i;
	const char *name;
	if (!z) return err;
	if (nEntryIndex < 0 || (i = zip_nth(z->za, nEntryIndex)) < 0) return ERR_VALUE_OUT_OF_RANGE;
	name = zip_get_name(z->za, i, 0);
	*bIsDirectory = name[strlen(name) - 1] == '/';
	put_wstr(strName, *nLength, name);
	return ERR_NOERROR;
}

static int zip_locate(zipst_t *z, const uint16_t *wname, zip_stat_t *st)
{
	char *name = w2u(wname);
	int ok = zip_stat(z->za, name, 0, st) == 0;
	free(name);
	return ok ? ERR_NOERROR : ERR_NOT_FOUND;
}

int16_t djZipEntryGetUncompressedSizeW(int16_t nRecorder, const uint16_t *strEntryName, int32_t *nSize)
{
	int err;
	zip_stat_t st;
	zipst_t *z = zip_of(nRecorder, &err);
	if (!z || (err = zip_locate(z, strEntryName, &st))) return err;
	*nSize = (int32_t)st.size;
	return ERR_NOERROR;
}

int16_t djZipEntryRemoveW(int16_t nRecorder, const uint16_t *strEntryName)
{
	int err;
	zip_stat_t st;
	zipst_t *z = zip_of(nRecorder, &err);
	if (!z || (err = zip_locate(z, strEntryName, &st))) return err;
	return zip_delete(z->za, st.index) == 0 ? ERR_NOERROR : ERR_GENERIC;
}

/* any entry encrypted asks a password; AES entries have a strong encryption */
int16_t djZipIsProtected(int16_t nRecorder, int32_t *bHasPassword, int32_t *bHasEncryption)
{
	int err;
	zip_stat_t st;
	zipst_t *z = zip_of(nRecorder, &err);
	zip_int64_t i;
	if (!z) return err;
	*bHasPassword = *bHasEncryption = 0;
	for (int n = 0; (i = zip_nth(z->za, n)) >= 0; n++) {
		zip_stat_index(z->za, i, 0, &st);
		if (!(st.valid & ZIP_STAT_ENCRYPTION_METHOD) || st.encryption_method == ZIP_EM_NONE) continue;
		*bHasPassword = 1;
		if (st.encryption_method != ZIP_EM_TRAD_PKWARE) *bHasEncryption = 1;
	}
	return ERR_NOERROR;
}

/* reads an entry whole, with the password given or the archive's one; the percentage goes to the callback */
static int zip_read(int16_t nRecorder, const uint16_t *wname, const uint16_t *wpass, uint8_t **out, int64_t *len, zip_stat_t *st)
{
	int err;
	zipst_t *z = zip_of(nRecorder, &err);
	char *pass = w2u(wpass);
	zip_file_t *zf;
	zip_int64_t got = 0;
	int enc;
	if (!z || (err = zip_locate(z, wname, st))) { free(pass); return err; }
	enc = (st->valid & ZIP_STAT_ENCRYPTION_METHOD) && st->encryption_method != ZIP_EM_NONE;
	zf = *pass ? zip_fopen_index_encrypted(z->za, st->index, 0, pass) : zip_fopen_index(z->za, st->index, 0);
	free(pass);
	if (!zf) {
		err = zip_error_code_zip(zip_get_error(z->za));
		return err == ZIP_ER_NOPASSWD || err == ZIP_ER_WRONGPASSWD ? ERR_INVALID_PASSWORD : ERR_INVALID_FILE;
	}
	*out = malloc(st->size + 1);
	z->perc = -1;
	zip_perc(rec_get(nRecorder), 0);
	for (*len = 0; *len < (int64_t)st->size; *len += got) {
		got = zip_fread(zf, *out + *len, st->size - *len > 65536 ? 65536 : st->size - *len);
		if (got <= 0) break;
		zip_perc(rec_get(nRecorder), (int)((*len + got) * 100 / st->size));
	}
	/* a wrong traditional password shows only as a failed check of the data */
	if (got < 0 || zip_fclose(zf) != 0) { free(*out); return enc ? ERR_INVALID_PASSWORD : ERR_INVALID_FILE; }
	zip_perc(rec_get(nRecorder), 100);
	return ERR_NOERROR;
}

int16_t djZipEntryExtractToMemoryW(int16_t nRecorder, const uint16_t *strEntryName, const uint16_t *strPassword, uint8_t *pBuffer, int32_t nBufferLength)
{
	uint8_t *b;
	int64_t len;
	zip_stat_t st;
	int err = zip_read(nRecorder, strEntryName, strPassword, &b, &len, &st);
	if (err) return err;
	if (!pBuffer || len > nBufferLength) err = ERR_NOT_ENOUGH_MEMORY;
	else memcpy(pBuffer, b, len);
	free(b);
	return err;
}

static void mkdirs(char *path)
{
	for (char *p = path + 1; *p; p++)
		if (*p == '/') { *p = 0; mkdir(path, 0777); *p = '/'; }
}

/* the destination is a folder: the entry keeps its relative path in it when asked, else only its name */
int16_t djZipEntryExtractW(int16_t nRecorder, const uint16_t *strEntryName, const uint16_t *strPassword, const uint16_t *strDestPath, int32_t bAddRelativePathToDest)
{
	uint8_t *b;
	int64_t len;
	zip_stat_t st;
	char *dest, *out;
	const char *name, *base;
	int err = zip_read(nRecorder, strEntryName, strPassword, &b, &len, &st);
	if (err) return err;
	dest = w2u(strDestPath);
	name = st.name;
	base = strrchr(name, '/') && name[strlen(name) - 1] != '/' ? strrchr(name, '/') + 1 : name;
	out = malloc(strlen(dest) + strlen(name) + 2);
	sprintf(out, "%s/%s", dest, bAddRelativePathToDest ? name : base);
	mkdirs(out);
	err = name[strlen(name) - 1] == '/' ? ERR_NOERROR : file_write(out, b, len);
	free(b);
	free(dest);
	free(out);
	return err;
}

static int zip_add_source(zipst_t *z, const char *name, zip_source_t *src)
{
	zip_int64_t i;
	if (!src) return ERR_INVALID_FILE;
	if ((i = zip_file_add(z->za, name, src, ZIP_FL_OVERWRITE | ZIP_FL_ENC_UTF_8)) < 0) { zip_source_free(src); return ERR_GENERIC; }
	if (z->method != ZIP_EM_NONE && zip_file_set_encryption(z->za, i, z->method, z->pass) != 0) return ERR_GENERIC;
	return ERR_NOERROR;
}

int zip_add_buffer(int nRecorder, const char *name, const void *buf, int64_t len)
{
	int err;
	zipst_t *z = zip_of(nRecorder, &err);
	void *copy;
	if (!z) return err;
	copy = malloc(len > 0 ? len : 1);
	memcpy(copy, buf, len);
	return zip_add_source(z, name, zip_source_buffer(z->za, copy, len, 1));
}

int16_t djZipEntryAddFromMemory(int16_t nRecorder, const char *strEntryName, uint8_t *pBuffer, int32_t nBufferLength)
{
	if (!pBuffer || nBufferLength < 0 || !strEntryName || !*strEntryName) return ERR_VALUE_OUT_OF_RANGE;
	return zip_add_buffer(nRecorder, strEntryName, pBuffer, nBufferLength);
}

/* a file, or the files of a folder (and of its subfolders when recursing), named by the path under the folder */
static int zip_add_path(zipst_t *z, const char *path, const char *name, int recurse, int top)
{
	struct stat st;
	struct dirent *e;
	DIR *d;
	int err = ERR_NOERROR;
	if (stat(path, &st) != 0) return ERR_INVALID_FILE;
	if (!S_ISDIR(st.st_mode)) return zip_add_source(z, name, zip_source_file(z->za, path, 0, -1));
	if (!top && !recurse) return ERR_NOERROR;
	if (*name && zip_dir_add(z->za, name, ZIP_FL_ENC_UTF_8) < 0 && zip_error_code_zip(zip_get_error(z->za)) != ZIP_ER_EXISTS) return ERR_GENERIC;
	if (!(d = opendir(path))) return ERR_INVALID_FILE;
	while (!err && (e = readdir(d))) {
		char *p, *n;
		if (!strcmp(e->d_name, ".") || !strcmp(e->d_name, "..")) continue;
		p = malloc(strlen(path) + strlen(e->d_name) + 2);
		n = malloc(strlen(name) + strlen(e->d_name) + 2);
		sprintf(p, "%s/%s", path, e->d_name);
		sprintf(n, "%s%s%s", name, *name ? "/" : "", e->d_name);
		err = zip_add_path(z, p, n, recurse, 0);
		free(p);
		free(n);
	}
	closedir(d);
	return err;
}

/* the entry is named by the file's name, or by its whole path (the extra path) when asked */
int16_t djZipEntryAddW(int16_t nRecorder, const uint16_t *strSourcePath, int32_t bRecurseDirs, int32_t bAddExtraPath)
{
	int err;
	zipst_t *z = zip_of(nRecorder, &err);
	char *path, *name;
	if (!z) return err;
	path = w2u(strSourcePath);
	while (strlen(path) > 1 && path[strlen(path) - 1] == '/') path[strlen(path) - 1] = 0;
	name = bAddExtraPath ? path + strspn(path, "/") : strrchr(path, '/') ? strrchr(path, '/') + 1 : path;
	{
		struct stat st;
		if (!bAddExtraPath && stat(path, &st) == 0 && S_ISDIR(st.st_mode)) name = "";
	}
	err = zip_add_path(z, path, name, bRecurseDirs, 1);
	free(path);
	return err;
}

/* --- encryption: the stand-in's own plain cipher, not a secure one ---
   "ASRE", a keyed check of 8 bytes, then the data xor-ed with a keystream made from a hash of the key */

static const char ENCR_MAGIC[4] = { 'A', 'S', 'R', 'E' };

static uint64_t mix64(uint64_t x)
{
	x ^= x >> 30; x *= 0xbf58476d1ce4e5b9ULL;
	x ^= x >> 27; x *= 0x94d049bb133111ebULL;
	return x ^ (x >> 31);
}

static uint64_t key_hash(const char *key)
{
	uint64_t h = 0xcbf29ce484222325ULL;
	for (; *key; key++) h = (h ^ (uint8_t)*key) * 0x100000001b3ULL;
	return mix64(h);
}

static void keystream_xor(uint64_t h, uint8_t *b, int64_t len)
{
	uint64_t k = 0;
	for (int64_t i = 0; i < len; i++) {
		if (!(i & 7)) k = mix64(h + 0x9e3779b97f4a7c15ULL * (uint64_t)(i / 8 + 1));
		b[i] ^= (uint8_t)(k >> ((i & 7) * 8));
	}
}

static int encrypt_to(const char *out, uint8_t *b, int64_t len, const char *key)
{
	uint64_t h = key_hash(key), check = mix64(h ^ 0x41535245ULL);
	uint8_t *o = malloc(len + 12);
	int err;
	memcpy(o, ENCR_MAGIC, 4);
	memcpy(o + 4, &check, 8);
	memcpy(o + 12, b, len);
	keystream_xor(h, o + 12, len);
	err = file_write(out, o, len + 12);
	free(o);
	return err;
}

/* the plain bytes of an encrypted file; a wrong key gives nothing back */
static int decrypt_file(const char *in, const char *key, uint8_t **out, int64_t *len)
{
	uint64_t h, check;
	int64_t n;
	uint8_t *b;
	if (!key || !*key) return ERR_INVALID_ENCR_KEY;
	if (!(b = file_read(in, &n))) return ERR_INVALID_FILE;
	if (n < 12 || memcmp(b, ENCR_MAGIC, 4)) { free(b); return ERR_INVALID_FILE; }
	h = key_hash(key);
	check = mix64(h ^ 0x41535245ULL);
	if (memcmp(b + 4, &check, 8)) { free(b); return ERR_INVALID_ENCR_KEY; }
	*len = n - 12;
	memmove(b, b + 12, *len);
	keystream_xor(h, b, *len);
	*out = b;
	return ERR_NOERROR;
}

int16_t djRecorderEncryptFile(const char *strInputPath, const char *strOutputPath, const char *strEncryptionKey, int32_t bDeleteInputFile)
{
	int64_t len;
	uint8_t *b;
	int err;
	if (!strEncryptionKey || !*strEncryptionKey) return ERR_INVALID_ENCR_KEY;
	if (!(b = file_read(strInputPath, &len))) return ERR_INVALID_FILE;
	err = encrypt_to(strOutputPath, b, len, strEncryptionKey);
	free(b);
	if (!err && bDeleteInputFile) unlink(strInputPath);
	return err;
}

/* the recorded sound, as a WAV of float samples, encrypted into the output file */
int16_t djRecorderEncryptCurrentSession(int16_t nRecorder, const char *strOutputPath, const char *strEncryptionKey, int32_t bFreeContents)
{
	recorder_t *r = rec_get(nRecorder);
	sound_t s;
	char *tmp;
	int err;
	if (!r) return ERR_INVALID_RECORDER;
	if (!strEncryptionKey || !*strEncryptionKey) return ERR_INVALID_ENCR_KEY;
	pthread_mutex_lock(&r->lock);
	s = (sound_t){ r->pcm, r->frames, r->rate, r->channels };
	tmp = temp_path("session.wav");
	err = !s.pcm || !s.frames ? ERR_RECORDER_EMPTY : sound_write_file(tmp, ENC_WAV_IEEE_FLOAT, 0, &s);
	if (!err) err = djRecorderEncryptFile(tmp, strOutputPath, strEncryptionKey, 1);
	if (!err && bFreeContents) { free(r->pcm); r->pcm = NULL; r->frames = 0; }
	pthread_mutex_unlock(&r->lock);
	unlink(tmp);
	free(tmp);
	return err;
}

/* decrypts into a temp file, then converts it as StartFromFile does (record.c's conversion, with its output format) */
static int16_t start_encrypted(int16_t nRecorder, int param, int16_t native, int32_t rate, int16_t channels, int32_t nValue, const char *out, const char *in, const char *key)
{
	uint8_t *b;
	int64_t len;
	char *tmp;
	int err;
	if (!rec_get(nRecorder)) return ERR_INVALID_RECORDER;
	if ((err = decrypt_file(in, key, &b, &len))) return err;
	tmp = temp_path("decrypted");
	err = file_write(tmp, b, len);
	free(b);
	if (!err) err = !param ? djRecorderStartFromFile(nRecorder, native, out, tmp)
		: djRecorderStartParamFromFile(nRecorder, rate, channels, nValue, out, tmp);
	unlink(tmp);
	free(tmp);
	return err;
}

int16_t djRecorderStartFromFileEncrypted(int16_t nRecorder, int16_t nResampleNativeFormat, const char *strOutputPath, const char *strInputPath, const char *strDecryptionKey)
{
	return start_encrypted(nRecorder, 0, nResampleNativeFormat, 0, 0, 0, strOutputPath, strInputPath, strDecryptionKey);
}

int16_t djRecorderStartParamFromFileEncrypted(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const char *strOutputPath, const char *strInputPath, const char *strDecryptionKey)
{
	return start_encrypted(nRecorder, 1, 0, nResampleCustomFrequency, nResampleCustomChannels, nValue, strOutputPath, strInputPath, strDecryptionKey);
}

/* --- formatted times: [hh<sep>]mm<sep>ss[<ms sep>m..] --- */

static int format_time(uint16_t *buf, int32_t len, double ms, int bShowHour, int bShowMs, const char *hsep, const char *msep, int digits)
{
	static const int div[] = { 100, 10, 1 };
	char o[256];
	long long t, s;
	int n;
	if (ms < 0 || digits < 1 || digits > 3) return ERR_VALUE_OUT_OF_RANGE;
	t = (long long)ms;
	s = t / 1000;
	if (bShowHour) n = snprintf(o, 200, "%02lld%.40s%02lld%.40s%02lld", s / 3600, hsep, s / 60 % 60, hsep, s % 60);
	else n = snprintf(o, 200, "%02lld%.40s%02lld", s / 60, hsep, s % 60);
	if (bShowMs) snprintf(o + n, 56, "%.40s%0*lld", msep, digits, t % 1000 / div[digits - 1]);
	put_wstr(buf, len, o);
	return ERR_NOERROR;
}

int32_t djGetFormattedTimeFloat(double fTimeInMs, uint16_t *aDesc, int32_t nBufferLength, int32_t bShowHour, int32_t bShowMs, const uint16_t *strHourSeparator, const uint16_t *strMsSeparator, int16_t nNumberOfMsDigits)
{
	char *h = w2u(strHourSeparator), *m = w2u(strMsSeparator);
	int err = format_time(aDesc, nBufferLength, fTimeInMs, bShowHour, bShowMs, h, m, nNumberOfMsDigits);
	free(h);
	free(m);
	return err;
}

/* --- video containers can't be had here --- */

int16_t djExtractAudioFromVideoFileParamW(int16_t nRecorder, int32_t nResampleCustomFrequency, int16_t nResampleCustomChannels, int32_t nValue, const uint16_t *strOutputPath, const uint16_t *strInputPath)
{
	char *in;
	int64_t n;
	if (!rec_get(nRecorder)) return ERR_INVALID_RECORDER;
	in = w2u(strInputPath);
	n = file_size(in);
	free(in);
	return n < 0 ? ERR_INVALID_FILE : ERR_FFDSHOW_NOT_AVAILABLE;
}

/* no extraction ever runs */
int32_t djVideoAudioTrackExtractAbort(int16_t nRecorder)
{
	return rec_get(nRecorder) ? ERR_INVALID_STATE : ERR_INVALID_RECORDER;
}
