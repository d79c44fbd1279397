/* Engine stand-in, misc area: what its files (misc.c, misc_cd.c, misc_net.c) share, and what the other areas may use. */
#ifndef MISC_H
#define MISC_H
#include "engine.h"

/* the CD ripping format of each recorder (enumEncodingFormats, ENC_WAV until told): the library sends it as
   RECORDING_DESC.nEncodeFormatForCdRipping to SetRecordingParameters, which may store it here */
extern int g_cd_format[MAX_RECORDERS];

/* adds an entry made of a buffer (copied) to the archive the recorder has open, with the archive's encryption;
   ERR_INVALID_STATE when none is open: RecordedSoundAddToZip can use it */
int zip_add_buffer(int nRecorder, const char *name, const void *buf, int64_t len);

/* a file of the temp folder, unique to this process: malloc-ed path */
char *temp_path(const char *tag);

/* libcurl's multi handle that the downloads and the FTP uploads share, run by net_poll */
void *net_multi(void);
void net_poll(void);

int16_t djDownloaderDestroy(intptr_t hCtrlHandle);
int16_t djZipEntryAddFromMemory(int16_t nRecorder, const char *strEntryName, uint8_t *pBuffer, int32_t nBufferLength);

#endif
