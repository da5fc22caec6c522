/* Stand-in for a shop's serial scale, a Mettler Toledo ("Panda"/"BBA", MT-SICS commands) or a Gibertini ("EU-c"),
 * on a pseudo-terminal: `serialscale mettler|gibertini COM<n>` links COM<n> in the working folder to the terminal
 * that the program opens as its port, answers the scale's commands there and prints what the scale shows. The
 * operator's actions come on standard input, one a line: "pour <grams>" (negative takes off) and, on the Mettler,
 * "key <n>", the key K C <n> (7 tare/next, 1 recalculate/correct, 2 continue, 6 cancel), which the scale sends in
 * place of its next answer. It prints each display text, and each new weight the program reads. It stops at the end
 * of standard input. */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <math.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

static int mettler, key;
static double gross, tare, shown = 1e9;

/* The weight the program reads, printed when it has changed. */
static double weigh(double net)
{
    if (net != shown) printf("weight %.1f\n", shown = net);
    return net;
}

static void reply(int fd, const char *text)
{
    char out[160];
    int n = snprintf(out, sizeof out, "%s\r\n", text);
    if (write(fd, out, n) != n) perror("serialscale");
}

static void command(int fd, const char *cmd)
{
    char out[128];
    double net = fabs(gross - tare) < 0.05 ? 0 : gross - tare;
    if (mettler && key) {
        snprintf(out, sizeof out, "K C %d", key);
        key = 0;
        reply(fd, out);
    } else if (!mettler) {
        if (strcmp(cmd, "B") == 0)
            snprintf(out, sizeof out, "%.1f g", weigh(net)), reply(fd, out);
        else if (strcmp(cmd, "T") == 0)
            tare = gross, reply(fd, "T"), reply(fd, "0.0 g");
    } else if (strcmp(cmd, "@") == 0)
        reply(fd, "I4 A \"0000001\"");
    else if (strcmp(cmd, "TAC") == 0)
        tare = 0, reply(fd, "TAC A");
    else if (strcmp(cmd, "SI") == 0)
        snprintf(out, sizeof out, "S S %10.1f g", weigh(net)), reply(fd, out);
    else if (strncmp(cmd, "TA ", 3) == 0) {
        if (atof(cmd + 3) > 7500) reply(fd, "TA L");
        else tare = atof(cmd + 3), reply(fd, "TA A");
    } else if (strncmp(cmd, "D2 ", 3) == 0)
        printf("display %s\n", cmd + 3), reply(fd, "D2 A");
    else if (strncmp(cmd, "K ", 2) == 0 || strcmp(cmd, "DW") == 0)
        snprintf(out, sizeof out, "%.2s A", cmd), reply(fd, out);
    else
        reply(fd, "ES");
    fflush(stdout);
}

/* Splits what arrived on fd into lines (without "\r") and hands each to act; 0 at end of input. */
static int lines(int fd, char *buf, size_t *len, size_t size, void (*act)(int, const char *), int to)
{
    ssize_t n = read(fd, buf + *len, size - 1 - *len);
    if (n <= 0) return 0;
    *len += n;
    buf[*len] = 0;
    char *start = buf, *end;
    while ((end = strchr(start, '\n'))) {
        *end = 0;
        if (end > start && end[-1] == '\r') end[-1] = 0;
        act(to, start);
        start = end + 1;
    }
    *len -= start - buf;
    memmove(buf, start, *len);
    return 1;
}

static void operator(int fd, const char *line)
{
    if (strncmp(line, "pour ", 5) == 0) gross += atof(line + 5), printf("gross %.1f\n", gross);
    else if (strncmp(line, "key ", 4) == 0) key = atoi(line + 4);
    fflush(stdout);
}

int main(int argc, char **argv)
{
    if (argc != 3) { fprintf(stderr, "usage: serialscale mettler|gibertini COM<n>\n"); return 2; }
    mettler = strcmp(argv[1], "mettler") == 0;
    int master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("serialscale"); return 1; }
    /* Held open, and raw, so that the program's port settings and its closing leave the terminal usable. */
    int slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    struct termios t;
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    unlink(argv[2]);
    if (symlink(ptsname(master), argv[2])) { perror("serialscale"); return 1; }
    printf("ready %s\n", argv[2]);
    fflush(stdout);
    char port[512], input[512];
    size_t plen = 0, ilen = 0;
    struct pollfd fds[2] = { { master, POLLIN, 0 }, { 0, POLLIN, 0 } };
    for (;;) {
        if (poll(fds, 2, -1) < 0) break;
        if (fds[1].revents && !lines(0, input, &ilen, sizeof input, operator, master)) break;
        if (fds[0].revents & POLLIN) lines(master, port, &plen, sizeof port, command, master);
    }
    unlink(argv[2]);
    close(slave);
    return 0;
}
