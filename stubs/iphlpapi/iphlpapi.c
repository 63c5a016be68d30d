/* Stands in for GetTcpTable of Windows CE's iphlpapi.dll, through which TickLoop.Tick counts the VNC clients on port
 * 5900: it reads this OS's IPv4 TCP table (/proc/net/tcp) into a MIB_TCPTABLE, a DWORD count and then per connection
 * five DWORDs (state as MIB_TCP_STATE, local address, local port, remote address, remote port; addresses and ports in
 * network byte order), sorted when asked, as the Windows call gives it. Mono loads it for "iphlpapi.dll" from beside
 * 8200+.exe, where the build puts it (001_GarsaRex/GarsaRex.csproj, BuildIphlpapi).
 * Build: gcc -shared -fPIC -o libiphlpapi.so stubs/iphlpapi/iphlpapi.c */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t state, localAddr, localPort, remoteAddr, remotePort; } MIB_TCPROW;

/* the MIB_TCP_STATE of each Linux TCP state (1 ESTABLISHED, 2 SYN_SENT, ... 10 LISTEN, 11 CLOSING) */
static const uint32_t mib_state[] = { 0, 5, 3, 4, 6, 7, 11, 1, 8, 10, 2, 9 };

static uint32_t swap16(uint32_t port) { return ((port & 0xff) << 8) | ((port >> 8) & 0xff); }

/* local address, local port, remote address, remote port, each in its numeric order */
static int compare(const void *a, const void *b)
{
    const MIB_TCPROW *x = a, *y = b;
    uint64_t kx[2] = { (uint64_t)ntohl(x->localAddr) << 16 | swap16(x->localPort), (uint64_t)ntohl(x->remoteAddr) << 16 | swap16(x->remotePort) };
    uint64_t ky[2] = { (uint64_t)ntohl(y->localAddr) << 16 | swap16(y->localPort), (uint64_t)ntohl(y->remoteAddr) << 16 | swap16(y->remotePort) };
    for (int i = 0; i < 2; i++)
        if (kx[i] != ky[i])
            return kx[i] < ky[i] ? -1 : 1;
    return 0;
}

/* 0, or ERROR_INSUFFICIENT_BUFFER (122) with the size needed in *size */
uint32_t GetTcpTable(void *table, uint32_t *size, int order)
{
    FILE *f = fopen("/proc/net/tcp", "r");
    char line[256];
    unsigned la, lp, ra, rp, st;
    MIB_TCPROW *rows = NULL;
    uint32_t n = 0, cap = 0, need;
    if (!f)
        return 1;
    fgets(line, sizeof line, f);    /* the heading */
    while (fgets(line, sizeof line, f))
        if (sscanf(line, "%*d: %x:%x %x:%x %x", &la, &lp, &ra, &rp, &st) == 5) {
            if (n == cap)
                rows = realloc(rows, (cap = cap ? cap * 2 : 64) * sizeof *rows);
            rows[n++] = (MIB_TCPROW){ st < 12 ? mib_state[st] : 0, la, swap16(lp), ra, swap16(rp) };
        }
    fclose(f);
    need = sizeof(uint32_t) + (n ? n : 1) * sizeof(MIB_TCPROW);    /* a MIB_TCPTABLE holds at least one row */
    if (!table || *size < need) {
        *size = need;
        free(rows);
        return 122;
    }
    if (order)
        qsort(rows, n, sizeof *rows, compare);
    *(uint32_t *)table = n;
    memcpy((uint32_t *)table + 1, rows, n * sizeof *rows);
    free(rows);
    return 0;
}
