/* Stand-in for shell32.dll's SHGetKnownFolderPath under Mono: gives the user's Downloads folder (~/Downloads). */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <pwd.h>
#include <unistd.h>
#include <sys/stat.h>

/* FOLDERID_Downloads {374DE290-123F-4565-9164-39C4925E467B}, dans la disposition mémoire d'un GUID. */
static const unsigned char FOLDERID_Downloads[16] = {
    0x90, 0xE2, 0x4D, 0x37, 0x3F, 0x12, 0x65, 0x45, 0x91, 0x64, 0x39, 0xC4, 0x92, 0x5E, 0x46, 0x7B };

#define S_OK 0
#define E_INVALIDARG ((int32_t)0x80070057)
#define E_OUTOFMEMORY ((int32_t)0x8007000E)

/* UTF-8 vers UTF-16, terminé par zéro, alloué par malloc: Marshal.FreeCoTaskMem de Mono le libère par free. */
static uint16_t *utf16(const char *s)
{
    size_t n = strlen(s), j = 0;
    uint16_t *r = malloc((n + 1) * sizeof(uint16_t));
    if (!r) return NULL;
    for (size_t i = 0; i < n;) {
        unsigned char c = (unsigned char)s[i];
        uint32_t cp; int k;
        if (c < 0x80) { cp = c; k = 0; }
        else if ((c & 0xE0) == 0xC0) { cp = c & 0x1F; k = 1; }
        else if ((c & 0xF0) == 0xE0) { cp = c & 0x0F; k = 2; }
        else { cp = c & 0x07; k = 3; }
        for (i++; k > 0 && i < n; k--, i++) cp = (cp << 6) | ((unsigned char)s[i] & 0x3F);
        if (cp >= 0x10000) {
            cp -= 0x10000;
            r[j++] = (uint16_t)(0xD800 + (cp >> 10));
            r[j++] = (uint16_t)(0xDC00 + (cp & 0x3FF));
        } else r[j++] = (uint16_t)cp;
    }
    r[j] = 0;
    return r;
}

int32_t SHGetKnownFolderPath(const void *rfid, uint32_t dwFlags, void *hToken, uint16_t **ppszPath)
{
    (void)dwFlags; (void)hToken;
    if (!ppszPath) return E_INVALIDARG;
    *ppszPath = NULL;
    if (!rfid || memcmp(rfid, FOLDERID_Downloads, 16) != 0) return E_INVALIDARG;

    const char *home = getenv("HOME");
    if (!home || !*home) {
        struct passwd *pw = getpwuid(getuid());
        home = pw ? pw->pw_dir : "/tmp";
    }
    char *chemin = malloc(strlen(home) + sizeof("/Downloads"));
    if (!chemin) return E_OUTOFMEMORY;
    strcpy(chemin, home);
    strcat(chemin, "/Downloads");
    /* Créé s'il manque, dossiers parents compris. */
    for (char *p = chemin + 1; *p; p++)
        if (*p == '/') { *p = 0; mkdir(chemin, 0755); *p = '/'; }
    mkdir(chemin, 0755);

    *ppszPath = utf16(chemin);
    free(chemin);
    return *ppszPath ? S_OK : E_OUTOFMEMORY;
}
