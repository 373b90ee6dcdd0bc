/* Stands in for Windows' kernel32 GetPrivateProfileString, which Helpers/Utilities.cs (IniFileName) calls by
   DllImport("kernel32") to read the ambient conditions' readings file (the system default "Work Order – Temperature
   and Humidity Data") and which Linux lacks. Only the two forms IniFileName calls: a null section lists every section
   name, each ended by a NUL, with a final NUL; a section and key give the key's value, else the default. Both return
   the length written, truncating to the buffer (a cut list ends with two NULs and gives size - 2, a cut value gives
   size - 1). The file is read for real: [section] lines, key=value lines (names matched without regard to case,
   blanks around names and values dropped, quotes around a value dropped) and ; or # comment lines.
   Mono marshals the declaration's strings (no CharSet: Ansi) as UTF-8 char*, the StringBuilder and byte[] results as
   char buffers of the size passed; the byte[] form's section is the int 0, a null pointer. .ci/test builds it into
   001_bravator/bin/libkernel32.so, which Mono finds for "kernel32" beside bravator.dll (Web.config's
   hostingEnvironment keeps the assembly from being shadow-copied away from bin/). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The whole file as one string; NULL when it can't be read. */
static char *read_file(const char *name)
{
    FILE *f = name ? fopen(name, "rb") : NULL;
    char *text = NULL, *more;
    size_t len = 0, got;
    char chunk[4096];
    if (!f)
        return NULL;
    while ((got = fread(chunk, 1, sizeof chunk, f)) > 0) {
        if (!(more = realloc(text, len + got + 1)))
            break;
        text = more;
        memcpy(text + len, chunk, got);
        len += got;
    }
    fclose(f);
    if (!text)
        return calloc(1, 1);
    text[len] = 0;
    return text;
}

/* s without the blanks (spaces, tabs, carriage returns) at either end, cut in place. */
static char *trim(char *s)
{
    char *end = s + strlen(s);
    while (*s == ' ' || *s == '\t' || *s == '\r')
        s++;
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r'))
        end--;
    *end = 0;
    return s;
}

int GetPrivateProfileString(const char *section, const char *key, const char *fallback, char *buffer, int size,
                            const char *file)
{
    char *text, *line, *next, *name, *eq, *value = NULL;
    const char *result;
    int in_section = 0, written = 0, len;
    size_t vlen;
    if (!buffer || size <= 0)
        return 0;
    buffer[0] = 0;
    text = read_file(file);
    for (line = text; line && !value; line = next) {
        if ((next = strchr(line, '\n')))
            *next++ = 0;
        if (line == text && (unsigned char)line[0] == 0xEF && (unsigned char)line[1] == 0xBB && (unsigned char)line[2] == 0xBF)
            line += 3;
        line = trim(line);
        if (*line == '[') {
            name = line + 1;
            if ((eq = strchr(name, ']')))
                *eq = 0;
            name = trim(name);
            if (section) {
                in_section = strcasecmp(name, section) == 0;
                continue;
            }
            len = (int)strlen(name);
            if (written + len + 1 > size - 1) {
                /* The list is cut: what fits of this name, then two NULs. */
                if (size < 2)
                    break;
                if (size - 2 > written)
                    memcpy(buffer + written, name, size - 2 - written);
                buffer[size - 2] = buffer[size - 1] = 0;
                free(text);
                return size - 2;
            }
            memcpy(buffer + written, name, len + 1);
            written += len + 1;
        } else if (section && in_section && key && *line != ';' && *line != '#' && (eq = strchr(line, '='))) {
            *eq = 0;
            if (strcasecmp(trim(line), key) == 0) {
                value = trim(eq + 1);
                vlen = strlen(value);
                if (vlen >= 2 && (value[0] == '"' || value[0] == '\'') && value[vlen - 1] == value[0]) {
                    value[vlen - 1] = 0;
                    value++;
                }
            }
        }
    }
    if (!section) {
        if (written < size)
            buffer[written] = 0;
        free(text);
        return written;
    }
    /* The value, else the default without its trailing blanks; as much as fits, with its NUL. */
    result = value ? value : fallback ? fallback : "";
    vlen = strlen(result);
    while (!value && vlen > 0 && (result[vlen - 1] == ' ' || result[vlen - 1] == '\t'))
        vlen--;
    written = vlen > (size_t)size - 1 ? size - 1 : (int)vlen;
    memcpy(buffer, result, written);
    buffer[written] = 0;
    free(text);
    return written;
}
