/* Stand-in for Windows' wintrust.dll on Linux/Mono: WinVerifyTrust succeeds when the file named
 * in the WINTRUST_FILE_INFO carries an Authenticode signature (a PKCS#7 WIN_CERTIFICATE in the PE
 * security directory), else returns TRUST_E_NOSIGNATURE. The certificate itself is checked by the
 * library's managed code. */
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define TRUST_E_NOSIGNATURE 0x800B0100u
#define TRUST_E_SUBJECT_FORM_UNKNOWN 0x800B0003u

typedef struct { uint32_t cbStruct; const void *path; void *file; void *subject; } FILE_INFO;
typedef struct {
    uint32_t cbStruct; void *policy; void *sip; uint32_t ui, revocation, choice;
    FILE_INFO *file; uint32_t action; void *state; void *url; uint32_t flags, context;
} TRUST_DATA;

static uint32_t u32(const unsigned char *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }

static int has_signature(const char *path)
{
    unsigned char h[512], cert[8];
    FILE *f = fopen(path, "rb");
    if (!f) return 0;
    size_t n = fread(h, 1, sizeof h, f);
    uint32_t pe = n >= 64 ? u32(h + 0x3C) : 0;
    int ok = 0;
    if (pe && pe + 24 + 2 <= n && memcmp(h + pe, "PE\0\0", 4) == 0) {
        uint32_t opt = pe + 24, magic = h[opt] | h[opt + 1] << 8;
        uint32_t dir = opt + (magic == 0x20b ? 112 : 96) + 4 * 8; /* data directory 4: security */
        if (dir + 8 <= n) {
            uint32_t off = u32(h + dir), size = u32(h + dir + 4);
            ok = off && size >= 8 && fseek(f, off, SEEK_SET) == 0 && fread(cert, 1, 8, f) == 8
                 && (cert[6] | cert[7] << 8) == 2; /* WIN_CERT_TYPE_PKCS_SIGNED_DATA */
        }
    }
    fclose(f);
    return ok;
}

uint32_t WinVerifyTrust(void *hwnd, void *action, TRUST_DATA *data)
{
    char path[4096];
    const unsigned char *p;
    size_t i = 0;
    (void)hwnd; (void)action;
    if (!data || data->choice != 1 || !data->file || !data->file->path) return TRUST_E_SUBJECT_FORM_UNKNOWN;
    p = data->file->path;
    if (p[0] && !p[1]) { /* UTF-16 path: keep the low bytes */
        for (; (p[2 * i] || p[2 * i + 1]) && i < sizeof path - 1; i++) path[i] = (char)p[2 * i];
        path[i] = 0;
    } else {
        snprintf(path, sizeof path, "%s", (const char *)p);
    }
    return has_signature(path) ? 0 : TRUST_E_NOSIGNATURE;
}
