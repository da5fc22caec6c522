/* Stand-in for the Sartorius PMA terminal client scal_cli.dll (ScaleManager.ScaleController, Scale.PMA7500): one
 * terminal per process, opened by port name. The terminal is there when "<port>.in" exists in the working folder;
 * its lines are what the operator does: "pour <grams>" (negative takes off), applied while the terminal waits for a
 * key (DT;KG), or, for the PMA7500 driver (Scale_open), which never waits for one, when the weight is read (W); and
 * "key <code>", the key that read answers ("key 0": none pressed). Every command and its reply is appended to
 * "<port>.out". Weights: T;S tares the gross, TP;W;<x> presets the tare, W answers gross - tare. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static char port[64];
static FILE *in;
static char line[256];          /* next operator line, read but not yet used */
static double gross, tare;
static int keyless;             /* opened by the PMA7500 driver */
static char last[256];          /* reply to the last scale_write, for scale_read */

static int next_line(void)
{
    if (line[0]) return 1;
    long at = ftell(in);
    if (!fgets(line, sizeof line, in) || !strchr(line, '\n')) { line[0] = 0; clearerr(in); fseek(in, at, SEEK_SET); return 0; }
    return 1;
}

static void pours(void)
{
    while (next_line() && strncmp(line, "pour ", 5) == 0) { gross += atof(line + 5); line[0] = 0; }
}

static int read_key(int timeout_ms)
{
    for (int waited = 0; ; waited += 20) {
        pours();
        if (line[0] && strncmp(line, "key ", 4) == 0) { int k = atoi(line + 4); line[0] = 0; return k; }
        if (waited >= timeout_ms) return 0;
        usleep(20000);
    }
}

static void answer(const char *cmd, char *reply, size_t max)
{
    if (strncmp(cmd, "DT;KG;", 6) == 0)
        snprintf(reply, max, "KG;%d", read_key(atoi(cmd + 6)));
    else if (strcmp(cmd, "W") == 0 || strncmp(cmd, "W;", 2) == 0) {
        if (keyless) pours();
        snprintf(reply, max, "W;S;%.1f;g", gross - tare);
    }
    else if (strcmp(cmd, "T;S") == 0)
        tare = gross, snprintf(reply, max, "T;A");
    else if (strncmp(cmd, "TP;W;", 5) == 0)
        tare = atof(cmd + 5), snprintf(reply, max, "TP;A");
    else if (strcmp(cmd, "TP;R") == 0)
        snprintf(reply, max, "TP;%.1f", tare);
    else
        snprintf(reply, max, "%.*s;A", (int)strcspn(cmd, "; "), cmd);
    char name[80];
    snprintf(name, sizeof name, "%s.out", port);
    FILE *out = fopen(name, "a");
    if (out) { fprintf(out, "> %s\n< %s\n", cmd, reply); fclose(out); }
}

int scale_open(const char *comport, const char *modus)
{
    char name[80];
    if (in) return -16;                                    /* already open */
    snprintf(port, sizeof port, "%s", comport);
    snprintf(name, sizeof name, "%s.in", port);
    if (!(in = fopen(name, "r"))) return -6;               /* no terminal on this port */
    line[0] = 0; gross = tare = 0;
    return 1;
}

int scale_close(int handle)
{
    if (in) fclose(in);
    in = NULL;
    return 0;
}

int scale_command(int handle, const char *outdata, unsigned outcount, char *indata, unsigned maxdata, unsigned *incount)
{
    char cmd[512];
    if (!in) return -9;
    snprintf(cmd, sizeof cmd, "%.*s", (int)outcount, outdata);
    answer(cmd, indata, maxdata);
    return (int)(*incount = strlen(indata));
}

int scale_write(int handle, const char *outdata, int outcount)
{
    unsigned n;
    return scale_command(handle, outdata, outcount, last, sizeof last, &n) < 0 ? -9 : outcount;
}

int scale_read(int handle, char *indata, unsigned maxdata)
{
    snprintf(indata, maxdata, "%s", last);
    return (int)strlen(indata);
}

int scale_force_exit(const char *comport) { return scale_close(1); }

int Scale_open(const char *comport, const char *modus)
{
    int handle = scale_open(comport, modus);
    keyless = handle > 0;
    return handle;
}
int Scale_close(int handle) { return scale_close(handle); }
int Scale_command(int handle, const char *outdata, int outcount, char *indata, int maxdata, int *incount)
{
    return scale_command(handle, outdata, outcount, indata, maxdata, (unsigned *)incount);
}
