/* Stand-in for Windows' kernel32.dll CreateProcess and CloseHandle on Linux/Mono: starts the
 * command line's program (a .exe under mono) with the rest of the line as its arguments, and fills
 * the process information with its pid (also used as the process handle, so closing it is a no-op). */
#include <spawn.h>
#include <stdint.h>
#include <string.h>

extern char **environ;

typedef struct { void *process; void *thread; uint32_t pid; uint32_t tid; } PROCESS_INFO;

/* Splits a Windows-style command line in place: spaces separate, double quotes group. */
static int split(char *line, char **argv, int max)
{
    int argc = 0;
    char *out = line;
    while (*line && argc < max - 1) {
        while (*line == ' ') line++;
        if (!*line) break;
        argv[argc++] = out;
        int quoted = 0;
        for (; *line && (quoted || *line != ' '); line++) {
            if (*line == '"') quoted = !quoted; else *out++ = *line;
        }
        if (*line) line++;
        *out++ = 0;
    }
    argv[argc] = 0;
    return argc;
}

int CreateProcess(const char *app, char *cmdline, void *pa, void *ta, int inherit, int flags,
                  void *env, const char *dir, void *startup, PROCESS_INFO *info)
{
    char line[8192], *argv[258];
    pid_t pid;
    (void)pa; (void)ta; (void)inherit; (void)flags; (void)env; (void)dir; (void)startup;
    strncpy(line, cmdline ? cmdline : app, sizeof line - 1);
    line[sizeof line - 1] = 0;
    argv[0] = "mono";
    int argc = split(line, argv + 1, 257);
    size_t len = argc ? strlen(argv[1]) : 0;
    int exe = len > 4 && strcmp(argv[1] + len - 4, ".exe") == 0;
    if (!argc || posix_spawnp(&pid, argv[exe ? 0 : 1], 0, 0, exe ? argv : argv + 1, environ) != 0) return 0;
    info->process = (void *)(intptr_t)pid;
    info->thread = 0;
    info->pid = (uint32_t)pid;
    info->tid = 0;
    return 1;
}

int CloseHandle(void *handle)
{
    (void)handle;
    return 1;
}
