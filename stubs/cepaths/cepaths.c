/*
 * Stand-in for the Windows CE file system's paths, in place of MONO_IOMAP (which Debian's Mono
 * no longer honours). Loaded with LD_PRELOAD into mono, it turns each '\' of a path that the
 * program hands to the C library into '/', so that the code's own paths such as
 * "\FlashDisk\Program Files\Zenrilin\Braneza.exe" reach real folders. Mono makes a path that
 * does not start with '/' absolute by putting the current folder before it, so that folder is
 * the device's root. A folder made under a backslash path gets its missing parents too, since
 * Mono sees such a path as one name.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <sys/time.h>
#include <sys/types.h>
#include <unistd.h>
#include <utime.h>

/* Copies path into buffer with '\' turned into '/'; gives path itself when it has no '\'. */
static const char *map(const char *path, char *buffer)
{
    if (path == NULL || strchr(path, '\\') == NULL || strlen(path) >= PATH_MAX)
        return path;
    char *b = buffer;
    for (const char *p = path; *p; p++)
        *b++ = *p == '\\' ? '/' : *p;
    *b = '\0';
    return buffer;
}

#define REAL(name) static __typeof__(name) *real; if (!real) real = (__typeof__(name) *)dlsym(RTLD_NEXT, #name)

int open(const char *path, int flags, ...)
{
    REAL(open);
    char b[PATH_MAX];
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE)) { va_list a; va_start(a, flags); mode = va_arg(a, mode_t); va_end(a); }
    return real(map(path, b), flags, mode);
}

int open64(const char *path, int flags, ...)
{
    REAL(open64);
    char b[PATH_MAX];
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE)) { va_list a; va_start(a, flags); mode = va_arg(a, mode_t); va_end(a); }
    return real(map(path, b), flags, mode);
}

FILE *fopen(const char *path, const char *mode) { REAL(fopen); char b[PATH_MAX]; return real(map(path, b), mode); }
FILE *fopen64(const char *path, const char *mode) { REAL(fopen64); char b[PATH_MAX]; return real(map(path, b), mode); }
int stat(const char *path, struct stat *s) { REAL(stat); char b[PATH_MAX]; return real(map(path, b), s); }
int lstat(const char *path, struct stat *s) { REAL(lstat); char b[PATH_MAX]; return real(map(path, b), s); }
int access(const char *path, int mode) { REAL(access); char b[PATH_MAX]; return real(map(path, b), mode); }
int chdir(const char *path) { REAL(chdir); char b[PATH_MAX]; return real(map(path, b)); }
int chmod(const char *path, mode_t mode) { REAL(chmod); char b[PATH_MAX]; return real(map(path, b), mode); }
DIR *opendir(const char *path) { REAL(opendir); char b[PATH_MAX]; return real(map(path, b)); }
ssize_t readlink(const char *path, char *out, size_t size) { REAL(readlink); char b[PATH_MAX]; return real(map(path, b), out, size); }
char *realpath(const char *path, char *out) { REAL(realpath); char b[PATH_MAX]; return real(map(path, b), out); }
int rmdir(const char *path) { REAL(rmdir); char b[PATH_MAX]; return real(map(path, b)); }
int unlink(const char *path) { REAL(unlink); char b[PATH_MAX]; return real(map(path, b)); }
int statvfs(const char *path, struct statvfs *s) { REAL(statvfs); char b[PATH_MAX]; return real(map(path, b), s); }
int truncate(const char *path, off_t length) { REAL(truncate); char b[PATH_MAX]; return real(map(path, b), length); }
int utime(const char *path, const struct utimbuf *t) { REAL(utime); char b[PATH_MAX]; return real(map(path, b), t); }
int utimes(const char *path, const struct timeval t[2]) { REAL(utimes); char b[PATH_MAX]; return real(map(path, b), t); }
int rename(const char *from, const char *to) { REAL(rename); char b1[PATH_MAX], b2[PATH_MAX]; return real(map(from, b1), map(to, b2)); }
int link(const char *from, const char *to) { REAL(link); char b1[PATH_MAX], b2[PATH_MAX]; return real(map(from, b1), map(to, b2)); }
int symlink(const char *from, const char *to) { REAL(symlink); char b1[PATH_MAX], b2[PATH_MAX]; return real(map(from, b1), map(to, b2)); }
int execve(const char *path, char *const argv[], char *const envp[]) { REAL(execve); char b[PATH_MAX]; return real(map(path, b), argv, envp); }
int execv(const char *path, char *const argv[]) { REAL(execv); char b[PATH_MAX]; return real(map(path, b), argv); }
int execvp(const char *path, char *const argv[]) { REAL(execvp); char b[PATH_MAX]; return real(map(path, b), argv); }

int mkdir(const char *path, mode_t mode)
{
    REAL(mkdir);
    char b[PATH_MAX];
    const char *mapped = map(path, b);
    if (mapped == b)
        for (char *p = b + 1; *p; p++)
            if (*p == '/' && p[-1] != '/') {
                *p = '\0';
                if (real(b, mode) != 0 && errno != EEXIST) { *p = '/'; return -1; }
                *p = '/';
            }
    return real(mapped, mode);
}
