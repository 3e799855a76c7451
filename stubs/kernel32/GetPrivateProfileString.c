/* Stand-in for GetPrivateProfileString of Windows' kernel32.dll, which Mono lacks: it copies the
   value of the key in the section of the INI file, or the default, into the buffer, up to its
   size less one, and returns the count copied. A backslash in the file's path is read as '/'.
   Built with gcc into libkernel32.so beside TestApp.exe, whose App.config maps kernel32.dll to it. */
#include <ctype.h>
#include <stdio.h>
#include <string.h>
#include <strings.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *file)
{
    char path[4096], line[4096], *p;
    const char *value = def ? def : "";
    int in_section = 0, count;
    FILE *f;

    snprintf(path, sizeof path, "%s", file);
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *s = trim(line), *mark;
        if (*s == '[' && (mark = strchr(s, ']'))) {
            *mark = '\0';
            in_section = strcasecmp(trim(s + 1), section) == 0;
        } else if (in_section && *s != ';' && (mark = strchr(s, '='))) {
            *mark = '\0';
            if (strcasecmp(trim(s), key) == 0) {
                value = trim(mark + 1);
                break;
            }
        }
    }
    if (size <= 0)
        count = 0;
    else {
        count = strlen(value) < (size_t)size ? (int)strlen(value) : size - 1;
        memcpy(buffer, value, count);
        buffer[count] = '\0';
    }
    if (f)
        fclose(f);
    return count;
}
