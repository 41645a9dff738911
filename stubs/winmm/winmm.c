/*
 * Stand-in for Windows' winmm.dll and the sound card, for running MAESTRO under Mono (libwinmm.so).
 * Mono loads it from the folder of maesto.exe when there is no winmm.dll. No sound goes in or out:
 *  - mciSendString: the MCI commands recPlay sends (open "file" alias A, play, pause, resume, stop, close,
 *    status A length / position, in milliseconds). The length comes from the WAV header, the position from
 *    the time played so far, pauses left out, and ends at the length.
 *  - waveIn*: what LIB.PCMRecorder calls. Buffers are filled at real-time pace with the PCM frames of the WAV
 *    file named by the environment variable MAESTRO_WAVEIN; silence when it is unset or has ended.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <unistd.h>

/* ---------- WAV header ---------- */

/* Finds the data chunk; returns its size and leaves f at its start. -1 when not a WAV. */
static long wav_data(FILE *f, uint32_t *bytes_per_sec)
{
    unsigned char h[12], c[8];
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) return -1;
    *bytes_per_sec = 0;
    while (fread(c, 1, 8, f) == 8) {
        uint32_t size = c[4] | c[5] << 8 | c[6] << 16 | (uint32_t)c[7] << 24;
        if (!memcmp(c, "data", 4)) return size;
        if (!memcmp(c, "fmt ", 4)) {
            unsigned char fmt[16];
            if (size < 16 || fread(fmt, 1, 16, f) != 16) return -1;
            *bytes_per_sec = fmt[8] | fmt[9] << 8 | fmt[10] << 16 | (uint32_t)fmt[11] << 24;
            fseek(f, size - 16 + (size & 1), SEEK_CUR);
        } else {
            fseek(f, size + (size & 1), SEEK_CUR);
        }
    }
    return -1;
}

static double now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000.0 + t.tv_nsec / 1e6;
}

/* ---------- MCI ---------- */

#define MCIERR_INVALID_DEVICE_NAME 263
#define MCIERR_FILE_NOT_FOUND 275
#define MCIERR_UNRECOGNIZED_COMMAND 261

struct device {
    char alias[64];
    long length;        /* ms */
    double played;      /* ms played before the current run */
    double started;     /* now_ms() when playing, else < 0 */
};
static struct device devices[8];

static struct device *find(const char *alias)
{
    for (int i = 0; i < 8; i++)
        if (devices[i].alias[0] && !strcmp(devices[i].alias, alias)) return &devices[i];
    return NULL;
}

static long position(struct device *d)
{
    double p = d->played + (d->started >= 0 ? now_ms() - d->started : 0);
    return p > d->length ? d->length : (long)p;
}

static void halt(struct device *d)
{
    d->played = position(d);
    d->started = -1;
}

static int answer(char *ret, int len, long value)
{
    if (ret && len > 0) snprintf(ret, len, "%ld", value);
    return 0;
}

int mciSendString(const char *command, char *ret, int ret_len, int hwnd)
{
    char verb[16] = "", a[512] = "", b[64] = "", c[64] = "";
    (void)hwnd;
    if (ret && ret_len > 0) ret[0] = 0;
    if (!command || sscanf(command, "%15s", verb) != 1) return MCIERR_UNRECOGNIZED_COMMAND;

    if (!strcasecmp(verb, "open")) {
        const char *q = strchr(command, '"'), *e = q ? strchr(q + 1, '"') : NULL;
        if (!q || !e || e - q - 1 >= (int)sizeof a || sscanf(e + 1, " alias %63s", b) != 1) return MCIERR_UNRECOGNIZED_COMMAND;
        memcpy(a, q + 1, e - q - 1);
        a[e - q - 1] = 0;
        FILE *f = fopen(a, "rb");
        if (!f) return MCIERR_FILE_NOT_FOUND;
        uint32_t bps;
        long size = wav_data(f, &bps);
        fclose(f);
        if (size < 0 || bps == 0) return MCIERR_FILE_NOT_FOUND;
        struct device *d = find(b);
        for (int i = 0; !d && i < 8; i++)
            if (!devices[i].alias[0]) d = &devices[i];
        if (!d) return MCIERR_INVALID_DEVICE_NAME;
        strcpy(d->alias, b);
        d->length = (long)(size * 1000.0 / bps);
        d->played = 0;
        d->started = -1;
        return 0;
    }

    if (sscanf(command, "%*s %63s %63s %63s", a, b, c) < 1) return MCIERR_UNRECOGNIZED_COMMAND;
    struct device *d = find(a);
    if (!d) return MCIERR_INVALID_DEVICE_NAME;

    if (!strcasecmp(verb, "play") || !strcasecmp(verb, "resume")) {
        if (d->started < 0) {
            if (d->played >= d->length) d->played = 0;
            d->started = now_ms();
        }
    } else if (!strcasecmp(verb, "pause") || !strcasecmp(verb, "stop")) {
        halt(d);
    } else if (!strcasecmp(verb, "close")) {
        d->alias[0] = 0;
    } else if (!strcasecmp(verb, "status") && !strcasecmp(b, "length")) {
        return answer(ret, ret_len, d->length);
    } else if (!strcasecmp(verb, "status") && !strcasecmp(b, "position")) {
        return answer(ret, ret_len, position(d));
    } else {
        return MCIERR_UNRECOGNIZED_COMMAND;
    }
    return 0;
}

int mciSendStringA(const char *command, char *ret, int ret_len, int hwnd)
{
    return mciSendString(command, ret, ret_len, hwnd);
}

/* ---------- waveIn ---------- */

typedef struct {
    uint16_t wFormatTag, nChannels;
    uint32_t nSamplesPerSec, nAvgBytesPerSec;
    uint16_t nBlockAlign, wBitsPerSample, cbSize;
} __attribute__((packed, aligned(2))) WAVEFORMATEX;

typedef struct wavehdr {
    char *lpData;
    uint32_t dwBufferLength, dwBytesRecorded;
    uintptr_t dwUser;
    uint32_t dwFlags, dwLoops;
    struct wavehdr *lpNext;
    uintptr_t reserved;
} WAVEHDR;

typedef void (*wave_in_proc)(void *hwi, unsigned msg, uintptr_t instance, uintptr_t p1, uintptr_t p2);

#define WHDR_DONE 1
#define WHDR_PREPARED 2
#define WHDR_INQUEUE 16
#define WIM_OPEN 0x3BE
#define WIM_CLOSE 0x3BF
#define WIM_DATA 0x3C0
#define CALLBACK_FUNCTION 0x30000

struct wave_in {
    WAVEFORMATEX format;
    wave_in_proc callback;
    uintptr_t instance;
    FILE *source;
    long source_left;
    WAVEHDR *queue;
    pthread_mutex_t lock;
    pthread_t thread;
    int running;
};

/* Takes the first queued buffer off the queue, or NULL. */
static WAVEHDR *dequeue(struct wave_in *w)
{
    pthread_mutex_lock(&w->lock);
    WAVEHDR *h = w->queue;
    if (h) w->queue = h->lpNext;
    pthread_mutex_unlock(&w->lock);
    return h;
}

static void deliver(struct wave_in *w, WAVEHDR *h)
{
    h->dwFlags = (h->dwFlags & ~WHDR_INQUEUE) | WHDR_DONE;
    h->lpNext = NULL;
    if (w->callback) w->callback(w, WIM_DATA, w->instance, (uintptr_t)h, 0);
}

static void *record(void *arg)
{
    struct wave_in *w = arg;
    double clock = now_ms();
    while (w->running) {
        WAVEHDR *h = dequeue(w);
        if (!h) {
            usleep(2000);
            clock = now_ms();
            continue;
        }
        uint32_t n = h->dwBufferLength - h->dwBufferLength % (w->format.nBlockAlign ? w->format.nBlockAlign : 1);
        uint32_t got = 0;
        if (w->source && w->source_left > 0) {
            uint32_t want = n < (uint32_t)w->source_left ? n : (uint32_t)w->source_left;
            got = fread(h->lpData, 1, want, w->source);
            w->source_left -= got;
        }
        memset(h->lpData + got, w->format.wBitsPerSample == 8 ? 128 : 0, n - got);
        h->dwBytesRecorded = n;
        /* real-time pace: the buffer is handed on once its time has passed */
        clock += n * 1000.0 / (w->format.nAvgBytesPerSec ? w->format.nAvgBytesPerSec : 1);
        double wait = clock - now_ms();
        while (w->running && wait > 0) {
            usleep(wait > 5 ? 5000 : (useconds_t)(wait * 1000));
            wait = clock - now_ms();
        }
        if (!w->running) {
            h->dwBytesRecorded = 0;
            pthread_mutex_lock(&w->lock);
            h->lpNext = w->queue;
            w->queue = h;
            pthread_mutex_unlock(&w->lock);
            break;
        }
        deliver(w, h);
    }
    return NULL;
}

int waveInOpen(struct wave_in **phwi, unsigned device, const WAVEFORMATEX *format, uintptr_t callback,
               uintptr_t instance, unsigned flags)
{
    (void)device;
    struct wave_in *w = calloc(1, sizeof *w);
    w->format = *format;
    w->callback = (flags & 0x70000) == CALLBACK_FUNCTION ? (wave_in_proc)callback : NULL;
    w->instance = instance;
    pthread_mutex_init(&w->lock, NULL);
    const char *name = getenv("MAESTRO_WAVEIN");
    if (name && *name) {
        w->source = fopen(name, "rb");
        uint32_t bps;
        if (w->source && (w->source_left = wav_data(w->source, &bps)) < 0) w->source_left = 0;
    }
    *phwi = w;
    if (w->callback) w->callback(w, WIM_OPEN, instance, 0, 0);
    return 0;
}

int waveInPrepareHeader(struct wave_in *w, WAVEHDR *h, unsigned size)
{
    (void)w; (void)size;
    h->dwFlags |= WHDR_PREPARED;
    return 0;
}

int waveInUnprepareHeader(struct wave_in *w, WAVEHDR *h, unsigned size)
{
    (void)w; (void)size;
    h->dwFlags &= ~WHDR_PREPARED;
    return 0;
}

int waveInAddBuffer(struct wave_in *w, WAVEHDR *h, unsigned size)
{
    (void)size;
    h->dwFlags = (h->dwFlags & ~WHDR_DONE) | WHDR_INQUEUE;
    h->dwBytesRecorded = 0;
    h->lpNext = NULL;
    pthread_mutex_lock(&w->lock);
    WAVEHDR **p = &w->queue;
    while (*p) p = &(*p)->lpNext;
    *p = h;
    pthread_mutex_unlock(&w->lock);
    return 0;
}

int waveInStart(struct wave_in *w)
{
    if (w->running) return 0;
    w->running = 1;
    return pthread_create(&w->thread, NULL, record, w);
}

int waveInStop(struct wave_in *w)
{
    if (!w->running) return 0;
    w->running = 0;
    pthread_join(w->thread, NULL);
    return 0;
}

/* Stops recording and hands back every queued buffer as done. */
int waveInReset(struct wave_in *w)
{
    waveInStop(w);
    WAVEHDR *h;
    while ((h = dequeue(w)) != NULL) deliver(w, h);
    return 0;
}

int waveInClose(struct wave_in *w)
{
    waveInReset(w);
    if (w->callback) w->callback(w, WIM_CLOSE, w->instance, 0, 0);
    if (w->source) fclose(w->source);
    pthread_mutex_destroy(&w->lock);
    free(w);
    return 0;
}
