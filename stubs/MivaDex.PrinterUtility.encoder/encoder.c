/*
 * Stand-in for the native encoder MivaDex.PrinterUtility.encoder.dll (not in the tree), which
 * 026's Encoder calls as encodeToAdpcm(wavPath, buffer, ref size). Built by 026's project as
 * libMivaDexEncoder.so, to which 026's dll.config maps the DLL's name.
 * It reads a PCM WAV file (11025 Hz, 16 bit, mono, as the page asks) and encodes its samples as
 * 4-bit IMA ADPCM, two samples a byte, the first in the low nibble (this build's choice: nothing
 * in the tree names the printer's ADPCM variant). Called with *size 0, it sets *size to the
 * bytes needed; called again with that size, it fills the buffer. Returns 026's RESULT codes.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { OK = 0, HEADER_PARSE_ERROR = 1, UNSUPPORTED_FORMAT = 2, UNSUPPORTED_SAMPLING_RATE = 3,
       UNSUPPORTED_BIT = 4, UNSUPPORTED_CHANNEL = 5, WAV_OPEN_ERROR = 8, WAV_READ_ERROR = 9,
       UNEXPECTED_ERROR = 10 };

static const int step_table[89] = {
    7, 8, 9, 10, 11, 12, 13, 14, 16, 17, 19, 21, 23, 25, 28, 31, 34, 37, 41, 45, 50, 55, 60, 66,
    73, 80, 88, 97, 107, 118, 130, 143, 157, 173, 190, 209, 230, 253, 279, 307, 337, 371, 408,
    449, 494, 544, 598, 658, 724, 796, 876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066,
    2272, 2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358, 5894, 6484, 7132, 7845, 8630,
    9493, 10442, 11487, 12635, 13899, 15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794,
    32767 };
static const int index_table[16] = { -1, -1, -1, -1, 2, 4, 6, 8, -1, -1, -1, -1, 2, 4, 6, 8 };

/* The path comes as UTF-16 (CharSet.Unicode); fopen takes UTF-8. */
static char *utf8_path(const uint16_t *w) {
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *p = s;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 0x3F); *p++ = 0x80 | (c >> 6 & 0x3F); *p++ = 0x80 | (c & 0x3F); }
    }
    *p = 0;
    return s;
}

static uint32_t le32(const uint8_t *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }
static uint16_t le16(const uint8_t *b) { return b[0] | b[1] << 8; }

static int read_wav(FILE *f, int16_t **samples, uint32_t *count) {
    uint8_t h[12], c[8], fmt[16];
    int has_fmt = 0;
    if (fread(h, 1, 12, f) != 12 || memcmp(h, "RIFF", 4) || memcmp(h + 8, "WAVE", 4)) return HEADER_PARSE_ERROR;
    while (fread(c, 1, 8, f) == 8) {
        uint32_t len = le32(c + 4);
        if (!memcmp(c, "fmt ", 4)) {
            if (len < 16 || fread(fmt, 1, 16, f) != 16) return HEADER_PARSE_ERROR;
            if (le16(fmt) != 1) return UNSUPPORTED_FORMAT;
            if (le16(fmt + 2) != 1) return UNSUPPORTED_CHANNEL;
            if (le32(fmt + 4) != 11025) return UNSUPPORTED_SAMPLING_RATE;
            if (le16(fmt + 14) != 16) return UNSUPPORTED_BIT;
            has_fmt = 1;
            fseek(f, (len - 16) + (len & 1), SEEK_CUR);
        } else if (!memcmp(c, "data", 4)) {
            if (!has_fmt) return HEADER_PARSE_ERROR;
            uint8_t *raw = malloc(len ? len : 1);
            if (fread(raw, 1, len, f) != len) { free(raw); return WAV_READ_ERROR; }
            *count = len / 2;
            *samples = malloc((*count ? *count : 1) * sizeof(int16_t));
            for (uint32_t i = 0; i < *count; i++) (*samples)[i] = (int16_t)le16(raw + 2 * i);
            free(raw);
            return OK;
        } else {
            fseek(f, len + (len & 1), SEEK_CUR);
        }
    }
    return HEADER_PARSE_ERROR;
}

static uint8_t encode_sample(int sample, int *predicted, int *index) {
    int step = step_table[*index], diff = sample - *predicted, code = 0;
    if (diff < 0) { code = 8; diff = -diff; }
    int delta = step >> 3;
    if (diff >= step) { code |= 4; diff -= step; delta += step; }
    if (diff >= step >> 1) { code |= 2; diff -= step >> 1; delta += step >> 1; }
    if (diff >= step >> 2) { code |= 1; delta += step >> 2; }
    *predicted += (code & 8) ? -delta : delta;
    if (*predicted > 32767) *predicted = 32767;
    if (*predicted < -32768) *predicted = -32768;
    *index += index_table[code];
    if (*index < 0) *index = 0;
    if (*index > 88) *index = 88;
    return (uint8_t)code;
}

int encodeToAdpcm(const uint16_t *inputFileName, uint8_t *adpcmBuffer, int *adpcmSize) {
    char *path = utf8_path(inputFileName);
    FILE *f = fopen(path, "rb");
    free(path);
    if (!f) return WAV_OPEN_ERROR;
    int16_t *samples = NULL;
    uint32_t count = 0;
    int result = read_wav(f, &samples, &count);
    fclose(f);
    if (result != OK) { free(samples); return result; }
    int needed = (int)((count + 1) / 2);
    if (*adpcmSize == 0) {
        *adpcmSize = needed;
    } else if (*adpcmSize < needed) {
        result = UNEXPECTED_ERROR;
    } else {
        int predicted = 0, index = 0;
        memset(adpcmBuffer, 0, needed);
        for (uint32_t i = 0; i < count; i++) {
            uint8_t code = encode_sample(samples[i], &predicted, &index);
            adpcmBuffer[i / 2] |= (i & 1) ? code << 4 : code;
        }
        *adpcmSize = needed;
    }
    free(samples);
    return result;
}
