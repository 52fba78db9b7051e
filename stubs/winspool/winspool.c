/* Stands in for Windows' print spooler (winspool.drv): each RAW job sent to a printer is appended
   to $WINSPOOL_DIR/<printer name>.prn (default ${TMPDIR:-/tmp}/printers); SetDefaultPrinter sets
   CUPS's default printer. */
#include <fcntl.h>
#include <spawn.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/stat.h>
#include <sys/wait.h>

extern char **environ;

typedef struct { const char *pDocName, *pOutputFile, *pDataType; } DOC_INFO_1;
typedef struct { char path[4096]; FILE *job; } PRINTER;

int OpenPrinterA(const char *name, PRINTER **printer, void *defaults)
{
    const char *dir = getenv("WINSPOOL_DIR"), *tmp = getenv("TMPDIR");
    char fallback[4096];
    if (!dir) {
        snprintf(fallback, sizeof fallback, "%s/printers", tmp && *tmp ? tmp : "/tmp");
        dir = fallback;
    }
    mkdir(dir, 0777);
    *printer = calloc(1, sizeof **printer);
    snprintf((*printer)->path, sizeof (*printer)->path, "%s/%s.prn", dir, name);
    return 1;
}

int StartDocPrinterA(PRINTER *printer, int level, const DOC_INFO_1 *info)
{
    static int jobs;
    printer->job = fopen(printer->path, "ab");
    return printer->job ? ++jobs : 0;
}

int StartPagePrinter(PRINTER *printer) { return printer->job != NULL; }

int WritePrinter(PRINTER *printer, const void *bytes, int count, int *written)
{
    *written = (int)fwrite(bytes, 1, count, printer->job);
    return *written == count;
}

int EndPagePrinter(PRINTER *printer) { return fflush(printer->job) == 0; }

int EndDocPrinter(PRINTER *printer)
{
    int ok = fclose(printer->job) == 0;
    printer->job = NULL;
    return ok;
}

int ClosePrinter(PRINTER *printer)
{
    if (printer->job) fclose(printer->job);
    free(printer);
    return 1;
}

int SetDefaultPrinter(const char *name)
{
    char *argv[] = { "lpoptions", "-d", (char *)name, NULL };
    posix_spawn_file_actions_t quiet;
    pid_t pid;
    int status, failed;
    posix_spawn_file_actions_init(&quiet);
    posix_spawn_file_actions_addopen(&quiet, 1, "/dev/null", O_WRONLY, 0);
    failed = posix_spawnp(&pid, "lpoptions", &quiet, NULL, argv, environ) || waitpid(pid, &status, 0) < 0;
    posix_spawn_file_actions_destroy(&quiet);
    if (failed) return 0;
    return WIFEXITED(status) && WEXITSTATUS(status) == 0;
}
