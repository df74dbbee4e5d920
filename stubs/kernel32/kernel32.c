/* Stands in for Windows' kernel32 private-profile functions that IniFile DllImports
   (WritePrivateProfileString, GetPrivateProfileString, GetPrivateProfileSectionNames).
   Mono loads it as libkernel32.so beside the assembly; strings come as UTF-8.
   Files hold plain "[section]" and "key=value" lines; names compare case-insensitively. */
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>

/* Reads the whole file (path with '\' taken as '/') into a new string; NULL when it can't be read. */
static char *load(const char *file, char *path)
{
    FILE *f;
    char *text, *p;
    long n;

    snprintf(path, PATH_MAX, "%s", file);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (!(f = fopen(path, "rb")))
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    text = malloc(n + 1);
    text[fread(text, 1, n, f)] = 0;
    fclose(f);
    return text;
}

/* Takes the line at *pos (moving *pos past its end): its content without surrounding spaces is s[0..n). */
static int next_line(const char *text, size_t *pos, const char **s, size_t *n)
{
    const char *b = text + *pos, *e;

    if (!*b)
        return 0;
    e = b + strcspn(b, "\n");
    *pos = (*e ? e + 1 : e) - text;
    while (b < e && isspace((unsigned char)*b))
        b++;
    while (e > b && isspace((unsigned char)e[-1]))
        e--;
    *s = b;
    *n = e - b;
    return 1;
}

/* Length of the section name of a "[name]" line, or -1 when the line is no section line. */
static int section_name(const char *s, size_t n)
{
    const char *e = n ? memchr(s, ']', n) : NULL;

    return s[0] == '[' && e ? (int)(e - s - 1) : -1;
}

static int same(const char *name, const char *s, size_t n)
{
    return strlen(name) == n && strncasecmp(name, s, n) == 0;
}

/* Looks for key in section. 2: found, text[*b..*e) is its value up to the line's end, v[0..*vn) the
   value without spaces; 1: section found but not the key, *b = *e is where a new key goes; 0: no such section. */
static int find(const char *text, const char *section, const char *key, size_t *b, size_t *e, const char **v, size_t *vn)
{
    size_t pos = 0, n, k;
    const char *s, *eq;
    int in = 0, m;

    while (next_line(text, &pos, &s, &n))
    {
        if ((m = section_name(s, n)) >= 0)
        {
            if (in)
                return 1;
            if ((in = same(section, s + 1, m)))
                *b = *e = pos;
        }
        else if (in && n)
        {
            *b = *e = pos;
            if ((eq = memchr(s, '=', n)))
            {
                for (k = eq - s; k && isspace((unsigned char)s[k - 1]); k--)
                    ;
                if (same(key, s, k))
                {
                    *b = eq + 1 - text;
                    for (*v = eq + 1; *v < s + n && isspace((unsigned char)**v); (*v)++)
                        ;
                    *vn = s + n - *v;
                    return 2;
                }
            }
        }
    }
    return in;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val, const char *file)
{
    char path[PATH_MAX], *text = load(file, path);
    const char *v;
    size_t b, e, vn;
    FILE *f;
    int r;

    if (!text)
        text = calloc(1, 1);
    if (!(r = find(text, section, key, &b, &e, &v, &vn)))
        b = e = strlen(text);
    if (!(f = fopen(path, "wb")))
    {
        free(text);
        return 0;
    }
    fwrite(text, 1, b, f);
    if (r < 2 && b && text[b - 1] != '\n')
        fputs("\r\n", f);
    if (!r)
        fprintf(f, "[%s]\r\n", section);
    if (r < 2)
        fprintf(f, "%s=", key);
    fprintf(f, "%s\r\n%s", val, text + e);
    free(text);
    return fclose(f) == 0;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size, const char *file)
{
    char path[PATH_MAX], *text = load(file, path);
    const char *v;
    size_t b, e, n;

    if (!text || find(text, section, key, &b, &e, &v, &n) != 2)
    {
        v = def;
        n = strlen(def);
    }
    if (n > (size_t)size - 1)
        n = size - 1;
    memcpy(buf, v, n);
    buf[n] = 0;
    free(text);
    return n;
}

int GetPrivateProfileSectionNames(char *buf, int size, const char *file)
{
    char path[PATH_MAX], *text = load(file, path);
    const char *s;
    size_t pos = 0, n, w = 0;
    int m;

    while (text && next_line(text, &pos, &s, &n))
        if ((m = section_name(s, n)) >= 0)
        {
            if (w + m + 2 > (size_t)size)
                break;
            memcpy(buf + w, s + 1, m);
            w += m;
            buf[w++] = 0;
        }
    buf[w] = 0;
    free(text);
    return w;
}
