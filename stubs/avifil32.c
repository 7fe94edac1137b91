/* Stand-in for Windows' avifil32.dll (Video for Windows' AVIFile) and for AviSynth behind it,
 * holding only the ten calls AudioHost declares. AVIFileOpen reads the .avs script, takes the
 * file named by its source call (the first quoted argument of a call whose name ends in "Source";
 * for MPEG2Source's .d2v, the source named on its third line) and has Debian's ffmpeg decode that
 * file's audio to 16-bit PCM in a temporary WAV file. No other filter is rendered. The one stream
 * (index 0) is that audio. Build: gcc -shared -fPIC -o libavifil32.so avifil32.c */
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/prctl.h>
#include <sys/wait.h>
#include <unistd.h>

#define AVIERR_FILEOPEN 0x80044067
#define AVIERR_NODATA 0x80044069

typedef struct { int32_t left, top, right, bottom; } RECT;

typedef struct {
  uint32_t fccType, fccHandler, dwFlags, dwCaps;
  uint16_t wPriority, wLanguage;
  uint32_t dwScale, dwRate, dwStart, dwLength, dwInitialFrames, dwSuggestedBufferSize,
      dwQuality, dwSampleSize;
  RECT rcFrame;
  uint32_t dwEditCount, dwFormatChangeCount;
  char szName[64];
} AVISTREAMINFO;

typedef struct {
  uint16_t wFormatTag, nChannels;
  uint32_t nSamplesPerSec, nAvgBytesPerSec;
  uint16_t nBlockAlign, wBitsPerSample, cbSize;
} WAVEFORMATEX;

typedef struct {
  char wav[64];
  FILE *pcm;
  long data;              /* offset of the PCM data in wav */
  uint32_t frames;        /* length in sample frames */
  uint16_t channels;
  uint32_t rate;
} AUDIO;

void AVIFileInit(void) {}
void AVIFileExit(void) {}

/* The quoted file name of the script's source call, or 0. */
static char *source_of(const char *script) {
  FILE *f = fopen(script, "r");
  if (!f) return 0;
  char line[4096], *found = 0;
  while (!found && fgets(line, sizeof line, f)) {
    char *call = strstr(line, "Source(");
    if (!call) continue;
    char *open = strchr(call, '"'), *close = open ? strchr(open + 1, '"') : 0;
    if (!close) continue;
    *close = 0;
    found = strdup(open + 1);
    if (call - line >= 5 && strncmp(call - 5, "MPEG2", 5) == 0) { /* the .d2v names the source */
      FILE *d2v = fopen(found, "r");
      free(found);
      found = 0;
      for (int i = 0; d2v && i < 3 && fgets(line, sizeof line, d2v); i++)
        if (i == 2) found = strdup(strtok(line, "\r\n"));
      if (d2v) fclose(d2v);
    }
  }
  fclose(f);
  return found;
}

/* Runs ffmpeg to decode the source's first audio stream into wav; killed with its caller. */
static int decode(const char *source, const char *wav) {
  pid_t pid = fork();
  if (pid == 0) {
    prctl(PR_SET_PDEATHSIG, SIGKILL);
    dup2(2, 1);
    execlp("ffmpeg", "ffmpeg", "-nostdin", "-v", "error", "-y", "-i", source, "-map", "0:a:0",
           "-c:a", "pcm_s16le", "-f", "wav", wav, (char *)0);
    _exit(127);
  }
  int status;
  return pid > 0 && waitpid(pid, &status, 0) == pid && WIFEXITED(status) && WEXITSTATUS(status) == 0;
}

int AVIFileOpen(void **ppfile, const char *szFile, uint32_t mode, int pclsidHandler) {
  char *source = source_of(szFile);
  *ppfile = 0;
  if (!source) return AVIERR_FILEOPEN;
  AUDIO *a = calloc(1, sizeof *a);
  strcpy(a->wav, "/tmp/avifil32-XXXXXX");
  int fd = mkstemp(a->wav);
  if (fd >= 0) close(fd);
  if (fd < 0 || !decode(source, a->wav) || !(a->pcm = fopen(a->wav, "rb"))) {
    if (fd >= 0) unlink(a->wav);
    free(source);
    free(a);
    return AVIERR_FILEOPEN;
  }
  free(source);
  /* walk the RIFF chunks for fmt and data */
  char id[4];
  uint32_t size;
  fseek(a->pcm, 12, SEEK_SET);
  while (fread(id, 1, 4, a->pcm) == 4 && fread(&size, 4, 1, a->pcm) == 1) {
    long next = ftell(a->pcm) + size + (size & 1);
    if (memcmp(id, "fmt ", 4) == 0) {
      fseek(a->pcm, 2, SEEK_CUR);
      fread(&a->channels, 2, 1, a->pcm);
      fread(&a->rate, 4, 1, a->pcm);
    } else if (memcmp(id, "data", 4) == 0) {
      a->data = ftell(a->pcm);
      fseek(a->pcm, 0, SEEK_END);
      if (a->channels) a->frames = (ftell(a->pcm) - a->data) / (2 * a->channels);
      break;
    }
    fseek(a->pcm, next, SEEK_SET);
  }
  *ppfile = a;
  return 0;
}

int AVIFileGetStream(void *pfile, void **ppavi, uint32_t fccType, int lParam) {
  *ppavi = lParam == 0 ? pfile : 0;
  return lParam == 0 ? 0 : AVIERR_NODATA;
}

int AVIStreamInfo(void *pavi, AVISTREAMINFO *psi, int lSize) {
  AUDIO *a = pavi;
  memset(psi, 0, lSize);
  psi->fccType = 0x73647561; /* 'auds' */
  psi->dwScale = 2 * a->channels;
  psi->dwRate = a->rate * 2 * a->channels;
  psi->dwSampleSize = 2 * a->channels;
  psi->dwLength = a->frames;
  psi->dwSuggestedBufferSize = 4096 * 2 * a->channels;
  return 0;
}

int AVIStreamReadFormat(void *pavi, int lPos, WAVEFORMATEX *lpFormat, int *lpcbFormat) {
  AUDIO *a = pavi;
  lpFormat->wFormatTag = 1;
  lpFormat->nChannels = a->channels;
  lpFormat->nSamplesPerSec = a->rate;
  lpFormat->nBlockAlign = 2 * a->channels;
  lpFormat->nAvgBytesPerSec = a->rate * 2 * a->channels;
  lpFormat->wBitsPerSample = 16;
  lpFormat->cbSize = 0;
  *lpcbFormat = sizeof *lpFormat;
  return 0;
}

uint32_t AVIStreamLength(void *pavi) { return ((AUDIO *)pavi)->frames; }

int AVIStreamRead(void *pavi, int lStart, int lSamples, void *lpBuffer, int cbBuffer,
                  int *plBytes, int *plSamples) {
  AUDIO *a = pavi;
  int align = 2 * a->channels;
  long frames = (long)a->frames - lStart;
  if (frames > lSamples) frames = lSamples;
  if (lpBuffer && frames > cbBuffer / align) frames = cbBuffer / align;
  if (frames < 0) frames = 0;
  if (lpBuffer && frames > 0) {
    fseek(a->pcm, a->data + (long)lStart * align, SEEK_SET);
    frames = fread(lpBuffer, align, frames, a->pcm);
  }
  if (plBytes) *plBytes = frames * align;
  if (plSamples) *plSamples = frames;
  return 0;
}

int AVIStreamRelease(void *pavi) { return 0; }

uint32_t AVIFileRelease(void *pfile) {
  AUDIO *a = pfile;
  if (!a) return 0;
  fclose(a->pcm);
  unlink(a->wav);
  free(a);
  return 0;
}
