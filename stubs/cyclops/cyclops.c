/*
 * Stand-in for the analyzer's native UI, "User Interface/Cyclops.dll" (a renderer, not rebuilt
 * here). It runs the UI loop in a terminal: each line read from standard input is one UI event,
 * "msg<TAB>sender<TAB>eventArgs" (missing fields are empty); for each line it calls the watchdog
 * callback, then the control callback. It returns when its input ends. Each posted message is
 * printed to standard output as "path<TAB>message" in UTF-8.
 * Mapped in Braneza.exe.config with Mono's <dllmap>; built by stubs/build.sh.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <pthread.h>

typedef void (*text_callback)(const char *msg);
typedef void (*control_callback)(const char *msg, const char *sender, const char *eventArgs);

static pthread_mutex_t output = PTHREAD_MUTEX_INITIALIZER;

/* Writes a UTF-16 string as UTF-8. */
static void put_utf16(const uint16_t *s)
{
    for (; s && *s; s++) {
        uint32_t c = *s;
        if (c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
        if (c < 0x80) putchar(c);
        else if (c < 0x800) { putchar(0xC0 | c >> 6); putchar(0x80 | (c & 0x3F)); }
        else if (c < 0x10000) { putchar(0xE0 | c >> 12); putchar(0x80 | (c >> 6 & 0x3F)); putchar(0x80 | (c & 0x3F)); }
        else { putchar(0xF0 | c >> 18); putchar(0x80 | (c >> 12 & 0x3F)); putchar(0x80 | (c >> 6 & 0x3F)); putchar(0x80 | (c & 0x3F)); }
    }
}

static int run(text_callback watchdog, control_callback control)
{
    char line[65536];
    while (fgets(line, sizeof line, stdin)) {
        line[strcspn(line, "\r\n")] = 0;
        char *sender = strchr(line, '\t');
        char *eventArgs = NULL;
        if (sender) { *sender++ = 0; eventArgs = strchr(sender, '\t'); if (eventArgs) *eventArgs++ = 0; }
        if (watchdog) watchdog(line);
        if (control) control(line, sender ? sender : "", eventArgs ? eventArgs : "");
    }
    return 0;
}

int RunXamlUIWithOptions2(text_callback watchdog, control_callback control, const uint16_t *options, const uint16_t *languageNodes)
{
    (void)options; (void)languageNodes;
    return run(watchdog, control);
}

int RunXamlUI(text_callback wheel, void *touch, void *serial, control_callback control)
{
    (void)wheel; (void)touch; (void)serial;
    return run(NULL, control);
}

uint32_t PostUIMessage(const uint16_t *path, const uint16_t *message)
{
    pthread_mutex_lock(&output);
    put_utf16(path); putchar('\t'); put_utf16(message); putchar('\n');
    fflush(stdout);
    pthread_mutex_unlock(&output);
    return 0;
}

uint32_t SendUIMessage(const uint16_t *path, const uint16_t *message)
{
    return PostUIMessage(path, message);
}

uint32_t JenciFunction(void) { return 0; }

int ShowWin32Control(void *handle) { (void)handle; return 0; }
