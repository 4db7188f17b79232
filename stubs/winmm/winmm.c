/*
 * Stand-in for winmm.dll, the Windows multimedia (MCI) device, which these machines lack.
 * It decodes nothing and shows no picture: it keeps each open device's state and answers the
 * MCI command strings that MCIPlayerControl sends. Length, frame size and frame rate come from
 * a RIFF AVI file's main header (avih). Mono loads it as libwinmm.so through LD_LIBRARY_PATH:
 *   gcc -shared -fPIC -o stubs/winmm/libwinmm.so stubs/winmm/winmm.c
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

enum { ERR_ALIAS = 1, ERR_COMMAND, ERR_NOFILE, ERR_FORMAT, ERR_PARAM };
static const char *errors[] = { "", "The device is not open or is not known.",
    "The command is not known.", "The file does not exist.",
    "The file is not a media file that can be read.", "The command's parameters are not valid." };

enum { STOPPED, PLAYING, PAUSED };
static const char *modes[] = { "stopped", "playing", "paused" };

typedef struct { int x, y, w, h; } rect;
typedef struct {
    int open, repeat, mode, audio;
    char alias[64];
    long length, position, speed, frame_rate, handle;
    rect source, destination;
    double started; /* seconds on the clock when play last began at position */
} device;

#define DEVICES 16
static device devices[DEVICES];

static double now(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec + t.tv_nsec / 1e9;
}

/* Brings a playing device's position up to now: it stops at the length, or wraps on repeat. */
static void advance(device *d)
{
    if (d->mode != PLAYING)
        return;
    double t = now();
    d->position += (long)((t - d->started) * d->speed);
    d->started = t;
    if (d->position < d->length)
        return;
    if (d->repeat && d->length > 0)
        d->position %= d->length;
    else {
        d->position = d->length;
        d->mode = STOPPED;
    }
}

static device *find(const char *alias)
{
    for (int i = 0; i < DEVICES; i++)
        if (devices[i].open && strcmp(devices[i].alias, alias) == 0)
            return &devices[i];
    return NULL;
}

static unsigned le32(const unsigned char *p)
{
    return p[0] | p[1] << 8 | p[2] << 16 | (unsigned)p[3] << 24;
}

/* Reads the avih header that opens every AVI file's hdrl list. */
static int read_avi(const char *file, device *d)
{
    unsigned char h[72];
    FILE *f = fopen(file, "rb");
    if (!f)
        return ERR_NOFILE;
    size_t n = fread(h, 1, sizeof h, f);
    fclose(f);
    if (n < sizeof h || memcmp(h, "RIFF", 4) || memcmp(h + 8, "AVI ", 4)
        || memcmp(h + 12, "LIST", 4) || memcmp(h + 20, "hdrlavih", 8) || le32(h + 32) == 0)
        return ERR_FORMAT;
    unsigned us_per_frame = le32(h + 32), frames = le32(h + 48);
    d->length = (long)((double)frames * us_per_frame / 1000);
    d->frame_rate = (long)(1e9 / us_per_frame);
    d->source = (rect){ 0, 0, (int)le32(h + 64), (int)le32(h + 68) };
    d->destination = d->source;
    return 0;
}

static int reply(char *ret, int len, const char *text)
{
    if (ret && len > 0)
        snprintf(ret, len, "%s", text);
    return 0;
}

static int open_device(const char *cmd, char *ret, int len)
{
    char file[1024], alias[64];
    long parent = 0;
    const char *q = strchr(cmd, '"'), *e = q ? strchr(q + 1, '"') : NULL;
    if (!e || strncasecmp(q + 1, "mpegvideo!", 10) || e - q - 11 >= (long)sizeof file)
        return ERR_PARAM;
    memcpy(file, q + 11, e - q - 11);
    file[e - q - 11] = 0;
    const char *a = strstr(e, " alias ");
    if (!a || sscanf(a, " alias %63s", alias) != 1)
        return ERR_PARAM;
    if (find(alias))
        return ERR_PARAM;
    const char *p = strstr(e, " parent ");
    if (p)
        sscanf(p, " parent %ld", &parent);
    int id = 0;
    while (id < DEVICES && devices[id].open)
        id++;
    if (id == DEVICES)
        return ERR_PARAM;
    device d = { 0 };
    int err = read_avi(file, &d);
    if (err)
        return err;
    d.open = d.audio = 1;
    d.speed = 1000;
    d.handle = parent;
    strcpy(d.alias, alias);
    devices[id] = d;
    char number[16];
    sprintf(number, "%d", id + 1);
    return reply(ret, len, number);
}

static int parse_rect(const char *s, const char *prefix, rect *r)
{
    int skip = 0;
    sscanf(s, prefix, &skip);
    return skip && sscanf(s + skip, "%d %d %d %d", &r->x, &r->y, &r->w, &r->h) == 4;
}

int mciSendString(const char *command, char *ret, int len, void *callback)
{
    char verb[32], alias[64];
    int skip = 0;
    (void)callback;
    if (ret && len > 0)
        ret[0] = 0;
    if (sscanf(command, "%31s %63s %n", verb, alias, &skip) < 2)
        return ERR_COMMAND;
    if (!strcasecmp(verb, "open"))
        return open_device(command, ret, len);
    device *d = find(alias);
    if (!d)
        return ERR_ALIAS;
    const char *rest = command + skip;
    advance(d);
    if (!strcasecmp(verb, "close"))
        d->open = 0;
    else if (!strcasecmp(verb, "set")) {
        if (!strncasecmp(rest, "speed ", 6))
            d->speed = atol(rest + 6);
        else if (strcasecmp(rest, "time format milliseconds") && strcasecmp(rest, "seek exactly on"))
            return ERR_PARAM;
    } else if (!strcasecmp(verb, "setaudio")) {
        if (strcasecmp(rest, "on") && strcasecmp(rest, "off"))
            return ERR_PARAM;
        d->audio = !strcasecmp(rest, "on");
    } else if (!strcasecmp(verb, "window")) {
        if (sscanf(rest, "handle %ld", &d->handle) != 1)
            return ERR_PARAM;
    } else if (!strcasecmp(verb, "put")) {
        rect r;
        if (!parse_rect(rest, "window at %n", &r) && !parse_rect(rest, "destination at %n", &r))
            return ERR_PARAM;
        d->destination = r;
    } else if (!strcasecmp(verb, "status")) {
        char number[32];
        const char *names[] = { "length", "position", "window handle", "nominal frame rate", "play speed" };
        long values[] = { d->length, d->position, d->handle, d->frame_rate, d->speed };
        const char *text = !strcasecmp(rest, "mode") ? modes[d->mode]
            : !strcasecmp(rest, "audio") ? (d->audio ? "on" : "off") : NULL;
        for (int i = 0; !text && i < 5; i++)
            if (!strcasecmp(rest, names[i]))
                sprintf(number, "%ld", values[i]), text = number;
        return text ? reply(ret, len, text) : ERR_PARAM;
    } else if (!strcasecmp(verb, "play")) {
        d->repeat = !strcasecmp(rest, "repeat");
        if (d->mode != PLAYING && d->position < d->length) {
            d->mode = PLAYING;
            d->started = now();
        }
    } else if (!strcasecmp(verb, "pause")) {
        d->mode = PAUSED;
    } else if (!strcasecmp(verb, "resume")) {
        if (d->mode == PAUSED) {
            d->mode = PLAYING;
            d->started = now();
        }
    } else if (!strcasecmp(verb, "stop")) {
        d->mode = STOPPED;
    } else if (!strcasecmp(verb, "seek")) {
        long to;
        if (sscanf(rest, "to %ld", &to) != 1)
            return ERR_PARAM;
        d->position = to < 0 ? 0 : to > d->length ? d->length : to;
        d->mode = STOPPED;
    } else if (!strcasecmp(verb, "where")) {
        rect r = !strcasecmp(rest, "source") ? d->source : d->destination;
        char text[64];
        if (strcasecmp(rest, "source") && strcasecmp(rest, "destination"))
            return ERR_PARAM;
        sprintf(text, "%d %d %d %d", r.x, r.y, r.w, r.h);
        return reply(ret, len, text);
    } else
        return ERR_COMMAND;
    return 0;
}

int mciGetErrorString(int code, char *text, int len)
{
    if (code <= 0 || code > ERR_PARAM || !text || len <= 0)
        return 0;
    snprintf(text, len, "%s", errors[code]);
    return 1;
}
