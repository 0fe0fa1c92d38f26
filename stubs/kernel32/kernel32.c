/* Stand-in for the two profile-string calls of Windows' kernel32 that IniDatei imports.
   Built off Windows as libkernel32.so beside GarreVex.exe, where Mono finds it for
   DllImport("kernel32"). Strings are ANSI; section and key names match regardless of case. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *LiesDatei(const char *pfad)
{
    char *text;
    long laenge = 0;
    FILE *f = fopen(pfad, "rb");
    if (f && fseek(f, 0, SEEK_END) == 0)
        laenge = ftell(f);
    text = calloc(laenge + 1, 1);
    if (f)
    {
        rewind(f);
        laenge = (long)fread(text, 1, laenge, f);
        text[laenge] = 0;
        fclose(f);
    }
    return text;
}

/* Cuts the blanks from both ends of s[0..*laenge) and returns the new start. */
static const char *Trimme(const char *s, size_t *laenge)
{
    while (*laenge && isspace((unsigned char)*s)) { s++; (*laenge)--; }
    while (*laenge && isspace((unsigned char)s[*laenge - 1])) (*laenge)--;
    return s;
}

static int GleicherName(const char *s, size_t laenge, const char *name)
{
    return strlen(name) == laenge && strncasecmp(s, name, laenge) == 0;
}

/* Returns 1 for a [section] line and sets *treffer when it names the wanted section. */
static int IstSektion(const char *zeile, size_t laenge, const char *section, int *treffer)
{
    zeile = Trimme(zeile, &laenge);
    if (laenge < 2 || zeile[0] != '[' || zeile[laenge - 1] != ']')
        return 0;
    laenge -= 2;
    zeile = Trimme(zeile + 1, &laenge);
    *treffer = GleicherName(zeile, laenge, section);
    return 1;
}

/* Returns the value of a key=value line for the wanted key, else NULL. */
static const char *WertZumKey(const char *zeile, size_t laenge, const char *key, size_t *wertLaenge)
{
    const char *gleich = memchr(zeile, '=', laenge);
    size_t keyLaenge;
    const char *name;
    if (!gleich)
        return NULL;
    keyLaenge = (size_t)(gleich - zeile);
    name = Trimme(zeile, &keyLaenge);
    if (!GleicherName(name, keyLaenge, key))
        return NULL;
    *wertLaenge = (size_t)(zeile + laenge - gleich - 1);
    return Trimme(gleich + 1, wertLaenge);
}

static char *NaechsteZeile(char *zeile, size_t laenge)
{
    zeile += laenge;
    if (*zeile == '\r')
        zeile++;
    if (*zeile == '\n')
        zeile++;
    return zeile;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *retVal, int size, const char *filePath)
{
    char *text = LiesDatei(filePath);
    const char *wert = def;
    size_t wertLaenge = strlen(wert);
    int inSektion = 0;
    char *zeile = text;
    while (*zeile)
    {
        size_t laenge = strcspn(zeile, "\r\n");
        const char *gefunden;
        if (!IstSektion(zeile, laenge, section, &inSektion) && inSektion
            && (gefunden = WertZumKey(zeile, laenge, key, &wertLaenge)) != NULL)
        {
            wert = gefunden;
            break;
        }
        zeile = NaechsteZeile(zeile, laenge);
    }
    if (wertLaenge > (size_t)size - 1)
        wertLaenge = (size_t)size - 1;
    memmove(retVal, wert, wertLaenge);
    retVal[wertLaenge] = 0;
    free(text);
    return (int)wertLaenge;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *filePath)
{
    char *text = LiesDatei(filePath);
    FILE *f = fopen(filePath, "wb");
    int inSektion = 0, sektionGesehen = 0, geschrieben = 0;
    char *zeile = text;
    size_t wertLaenge;
    if (!f)
    {
        free(text);
        return 0;
    }
    while (*zeile)
    {
        size_t laenge = strcspn(zeile, "\r\n");
        int warInSektion = inSektion;
        if (IstSektion(zeile, laenge, section, &inSektion))
        {
            if (warInSektion && !geschrieben)
                geschrieben = fprintf(f, "%s=%s\n", key, val) > 0;
            sektionGesehen |= inSektion;
        }
        else if (inSektion && !geschrieben && WertZumKey(zeile, laenge, key, &wertLaenge))
        {
            geschrieben = fprintf(f, "%s=%s\n", key, val) > 0;
            zeile = NaechsteZeile(zeile, laenge);
            continue;
        }
        fwrite(zeile, 1, laenge, f);
        fputc('\n', f);
        zeile = NaechsteZeile(zeile, laenge);
    }
    if (!geschrieben)
    {
        if (!sektionGesehen)
            fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, val);
    }
    free(text);
    return fclose(f) == 0;
}
