/*
 * windrive: an LD_PRELOAD stand-in for Windows drive letters on this Linux machine.
 *
 * The installer builds Windows paths ("C:\AdvancedRx\...", drive + "DravidorSolutions\...",
 * cwd + "\Applications\..."). Under Mono "C:\x\y" is one literal file name, so this library
 * rewrites the path argument of the libc file calls that Mono, SQLite and child processes use:
 *   - a drive "X:\" (or "X:/", or a bare "X:" at the end), alone or after a folder prefix
 *     (Mono makes "/cwd/C:\x"), becomes "$WINDOWS_DRIVES/X/x", creating $WINDOWS_DRIVES/X;
 *   - every backslash left in a path becomes a slash.
 * Mono strips the drive from a program it starts ("C:\x\y.exe" runs "/x/y.exe"), and "/" is the
 * one fixed drive, C:, so a lookup or exec of an absolute path that fails with ENOENT is tried
 * again under $WINDOWS_DRIVES/C.
 * Windows runs any file on its drives without a run bit, and archives unpacked there lose theirs:
 * access(X_OK) of an existing file under $WINDOWS_DRIVES succeeds, and an exec that fails there
 * with EACCES gives the file its run bits and tries again.
 * mkdir on a rewritten path also creates the missing parent folders, as Windows callers expect of
 * Directory.CreateDirectory. Build: gcc -shared -fPIC -o windrive.so windrive.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <limits.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/time.h>
#include <sys/types.h>
#include <unistd.h>
#include <utime.h>

#define REAL(name) static __typeof__(name) *real_##name; \
    if (!real_##name) real_##name = (__typeof__(name) *)dlsym(RTLD_NEXT, #name)

static int is_drive_at(const char *p, const char *start)
{
    if (!((p[0] >= 'A' && p[0] <= 'Z') || (p[0] >= 'a' && p[0] <= 'z')) || p[1] != ':')
        return 0;
    if (p[2] != '\\' && p[2] != '/' && p[2] != '\0')
        return 0;
    return p == start || p[-1] == '/';
}

static void make_dirs(char *path, int last)
{
    static int (*real_mkdir)(const char *, mode_t);
    if (!real_mkdir) real_mkdir = (int (*)(const char *, mode_t))dlsym(RTLD_NEXT, "mkdir");
    for (char *s = path + 1; *s; s++) {
        if (*s == '/') {
            *s = '\0';
            real_mkdir(path, 0777);
            *s = '/';
        }
    }
    if (last) real_mkdir(path, 0777);
}

static const char *drives_root(void)
{
    const char *root = getenv("WINDOWS_DRIVES");
    return root && *root ? root : "/tmp/windows-drives";
}

static int on_drives(const char *path)
{
    const char *root = drives_root();
    return path && strncmp(path, root, strlen(root)) == 0;
}

/* Returns path itself when nothing changes, else buf. */
static const char *map_path(const char *path, char *buf)
{
    if (!path) return path;
    const char *drive = NULL;
    for (const char *p = path; *p; p++) {
        if (is_drive_at(p, path)) { drive = p; break; }
    }
    if (!drive && !strchr(path, '\\')) return path;
    if (drive) {
        const char *root = drives_root();
        char letter = drive[0] >= 'a' ? drive[0] - 32 : drive[0];
        snprintf(buf, PATH_MAX, "%s/%c", root, letter);
        struct stat st;
        static int (*real_stat)(const char *, struct stat *);
        if (!real_stat) real_stat = (int (*)(const char *, struct stat *))dlsym(RTLD_NEXT, "stat");
        if (real_stat(buf, &st) != 0) make_dirs(buf, 1);
        size_t n = strlen(buf);
        const char *rest = drive[2] ? drive + 2 : "";
        if (*rest && *rest != '\\' && *rest != '/') buf[n++] = '/';
        snprintf(buf + n, PATH_MAX - n, "%s", rest);
    } else {
        snprintf(buf, PATH_MAX, "%s", path);
    }
    for (char *s = buf; *s; s++)
        if (*s == '\\') *s = '/';
    return buf;
}

/* The same path under drive C, for a second try after ENOENT; NULL when there is none. */
static const char *on_drive_c(const char *path, char *buf)
{
    if (!path || path[0] != '/' || on_drives(path) || errno != ENOENT)
        return NULL;
    snprintf(buf, PATH_MAX, "%s/C%s", drives_root(), path);
    return buf;
}

#define RETRY_ON_C(call, arg) ({ __typeof__(call) r_ = call; \
    if (r_ == -1 && (arg = on_drive_c(arg, arg##_cbuf)) != NULL) { r_ = call; } r_; })

#define MAP(arg) char arg##_buf[PATH_MAX], arg##_cbuf[PATH_MAX] __attribute__((unused)); arg = map_path(arg, arg##_buf)

int open(const char *path, int flags, ...)
{
    REAL(open);
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, flags); mode = va_arg(ap, int); va_end(ap); }
    MAP(path);
    if (flags & O_CREAT) return real_open(path, flags, mode);
    return RETRY_ON_C(real_open(path, flags, mode), path);
}

int open64(const char *path, int flags, ...)
{
    REAL(open64);
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, flags); mode = va_arg(ap, int); va_end(ap); }
    MAP(path);
    if (flags & O_CREAT) return real_open64(path, flags, mode);
    return RETRY_ON_C(real_open64(path, flags, mode), path);
}

int openat(int dirfd, const char *path, int flags, ...)
{
    REAL(openat);
    mode_t mode = 0;
    if (flags & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, flags); mode = va_arg(ap, int); va_end(ap); }
    MAP(path);
    return real_openat(dirfd, path, flags, mode);
}

int stat(const char *path, struct stat *st) { REAL(stat); MAP(path); return RETRY_ON_C(real_stat(path, st), path); }
int lstat(const char *path, struct stat *st) { REAL(lstat); MAP(path); return real_lstat(path, st); }
int stat64(const char *path, struct stat64 *st) { REAL(stat64); MAP(path); return real_stat64(path, st); }
int lstat64(const char *path, struct stat64 *st) { REAL(lstat64); MAP(path); return real_lstat64(path, st); }
int fstatat(int dirfd, const char *path, struct stat *st, int flags) { REAL(fstatat); MAP(path); return real_fstatat(dirfd, path, st, flags); }
int fstatat64(int dirfd, const char *path, struct stat64 *st, int flags) { REAL(fstatat64); MAP(path); return real_fstatat64(dirfd, path, st, flags); }
int access(const char *path, int mode)
{
    REAL(access);
    MAP(path);
    int rc = RETRY_ON_C(real_access(path, mode), path);
    if (rc != 0 && errno == EACCES && (mode & X_OK) && on_drives(path) && real_access(path, F_OK) == 0)
        return 0;
    return rc;
}

static void make_runnable(const char *path)
{
    static int (*real_chmod)(const char *, mode_t);
    static int (*real_stat)(const char *, struct stat *);
    if (!real_chmod) real_chmod = (int (*)(const char *, mode_t))dlsym(RTLD_NEXT, "chmod");
    if (!real_stat) real_stat = (int (*)(const char *, struct stat *))dlsym(RTLD_NEXT, "stat");
    struct stat st;
    if (real_stat(path, &st) == 0) real_chmod(path, st.st_mode | 0111);
}
int faccessat(int dirfd, const char *path, int mode, int flags) { REAL(faccessat); MAP(path); return real_faccessat(dirfd, path, mode, flags); }
int rmdir(const char *path) { REAL(rmdir); MAP(path); return real_rmdir(path); }
int unlink(const char *path) { REAL(unlink); MAP(path); return real_unlink(path); }
int unlinkat(int dirfd, const char *path, int flags) { REAL(unlinkat); MAP(path); return real_unlinkat(dirfd, path, flags); }
int rename(const char *from, const char *to) { REAL(rename); MAP(from); MAP(to); return real_rename(from, to); }
DIR *opendir(const char *path) { REAL(opendir); MAP(path); return real_opendir(path); }
int chdir(const char *path) { REAL(chdir); MAP(path); return real_chdir(path); }
char *realpath(const char *path, char *resolved) { REAL(realpath); MAP(path); return real_realpath(path, resolved); }
ssize_t readlink(const char *path, char *out, size_t size) { REAL(readlink); MAP(path); return real_readlink(path, out, size); }
int chmod(const char *path, mode_t mode) { REAL(chmod); MAP(path); return real_chmod(path, mode); }
int utime(const char *path, const struct utimbuf *t) { REAL(utime); MAP(path); return real_utime(path, t); }
int utimes(const char *path, const struct timeval t[2]) { REAL(utimes); MAP(path); return real_utimes(path, t); }
int utimensat(int dirfd, const char *path, const struct timespec t[2], int flags) { REAL(utimensat); MAP(path); return real_utimensat(dirfd, path, t, flags); }
int link(const char *from, const char *to) { REAL(link); MAP(from); MAP(to); return real_link(from, to); }
int symlink(const char *from, const char *to) { REAL(symlink); MAP(from); MAP(to); return real_symlink(from, to); }
FILE *fopen(const char *path, const char *mode) { REAL(fopen); MAP(path); return real_fopen(path, mode); }
FILE *fopen64(const char *path, const char *mode) { REAL(fopen64); MAP(path); return real_fopen64(path, mode); }
int execve(const char *path, char *const argv[], char *const envp[])
{
    REAL(execve);
    MAP(path);
    int rc = RETRY_ON_C(real_execve(path, argv, envp), path);
    if (rc != 0 && errno == EACCES && on_drives(path)) {
        make_runnable(path);
        rc = real_execve(path, argv, envp);
    }
    return rc;
}
int execv(const char *path, char *const argv[]) { REAL(execv); MAP(path); return RETRY_ON_C(real_execv(path, argv), path); }

int mkdir(const char *path, mode_t mode)
{
    REAL(mkdir);
    char buf[PATH_MAX];
    const char *mapped = map_path(path, buf);
    int rc = real_mkdir(mapped, mode);
    if (rc != 0 && errno == ENOENT && mapped != path) {
        make_dirs(buf, 0);
        rc = real_mkdir(mapped, mode);
    }
    return rc;
}
