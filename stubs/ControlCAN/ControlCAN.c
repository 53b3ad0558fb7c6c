/* Stand-in for ZLG's ControlCAN.dll (USBCAN-I/II/E-U/2E-U boxes), built as libControlCAN.so for Mono.
 * Each opened channel is a UDP socket on 127.0.0.1; a frame is one datagram of 13 bytes
 * (uint32 ID little-endian, 1 byte DLC, 8 data bytes) sent to the BMS stand-in's CAN port
 * (19410, env BMS_CAN_PORT); its replies come back to the same socket. A received ID above
 * 0x7FF is an extended frame, any other a standard one. */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <poll.h>
#include <sys/ioctl.h>
#include <sys/socket.h>
#include <netinet/in.h>
#include <arpa/inet.h>

typedef struct {
    uint32_t ID, TimeStamp;
    uint8_t TimeFlag, SendType, RemoteFlag, ExternFlag, DataLen;
    uint8_t Data[8];
    uint8_t Reserved[3];
} VCI_CAN_OBJ;

typedef struct {
    uint32_t AccCode, AccMask, Reserved;
    uint8_t Filter, Timing0, Timing1, Mode;
} VCI_INIT_CONFIG;

typedef struct {
    uint8_t ErrInterrupt, regMode, regStatus, regALCapture, regECCapture, regEWLimit, regRECounter, regTECounter;
    uint32_t Reserved;
} VCI_CAN_STATUS;

typedef struct {
    uint32_t ErrCode;
    uint8_t Passive_ErrData[3];
    uint8_t ArLost_ErrData;
} VCI_ERR_INFO;

#define MAXDEV 8
#define MAXCH 2
static int sock[MAXDEV][MAXCH];
static int opened[MAXDEV];
static int started[MAXDEV][MAXCH];

static int valid(uint32_t ind, uint32_t ch)
{
    return ind < MAXDEV && ch < MAXCH && opened[ind];
}

static struct sockaddr_in device(void)
{
    struct sockaddr_in a;
    const char *port = getenv("BMS_CAN_PORT");
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_port = htons(port && *port ? atoi(port) : 19410);
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    return a;
}

uint32_t VCI_OpenDevice(uint32_t type, uint32_t ind, uint32_t reserved)
{
    struct sockaddr_in a;
    if (ind >= MAXDEV || opened[ind])
        return 0;
    memset(&a, 0, sizeof a);
    a.sin_family = AF_INET;
    a.sin_addr.s_addr = htonl(INADDR_LOOPBACK);
    for (int ch = 0; ch < MAXCH; ch++) {
        sock[ind][ch] = socket(AF_INET, SOCK_DGRAM, 0);
        started[ind][ch] = 0;
        if (sock[ind][ch] < 0 || bind(sock[ind][ch], (struct sockaddr *)&a, sizeof a) < 0) {
            for (int i = 0; i <= ch; i++)
                if (sock[ind][i] >= 0)
                    close(sock[ind][i]);
            return 0;
        }
    }
    opened[ind] = 1;
    return 1;
}

uint32_t VCI_CloseDevice(uint32_t type, uint32_t ind)
{
    if (ind >= MAXDEV || !opened[ind])
        return 0;
    for (int ch = 0; ch < MAXCH; ch++)
        close(sock[ind][ch]);
    opened[ind] = 0;
    return 1;
}

uint32_t VCI_InitCAN(uint32_t type, uint32_t ind, uint32_t ch, VCI_INIT_CONFIG *cfg)
{
    return valid(ind, ch) && cfg ? 1 : 0;
}

uint32_t VCI_StartCAN(uint32_t type, uint32_t ind, uint32_t ch)
{
    if (!valid(ind, ch))
        return 0;
    started[ind][ch] = 1;
    return 1;
}

uint32_t VCI_ResetCAN(uint32_t type, uint32_t ind, uint32_t ch)
{
    if (!valid(ind, ch))
        return 0;
    started[ind][ch] = 0;
    return 1;
}

uint32_t VCI_ReadErrInfo(uint32_t type, uint32_t ind, uint32_t ch, VCI_ERR_INFO *err)
{
    if (err)
        memset(err, 0, sizeof *err);
    return ind < MAXDEV && opened[ind] ? 1 : 0;
}

uint32_t VCI_ReadCANStatus(uint32_t type, uint32_t ind, uint32_t ch, VCI_CAN_STATUS *st)
{
    if (!valid(ind, ch))
        return 0;
    if (st)
        memset(st, 0, sizeof *st);
    return 1;
}

uint32_t VCI_GetReference(uint32_t type, uint32_t ind, uint32_t ch, uint32_t refType, void *data)
{
    return valid(ind, ch) ? 1 : 0;
}

uint32_t VCI_SetReference(uint32_t type, uint32_t ind, uint32_t ch, uint32_t refType, void *data)
{
    return valid(ind, ch) ? 1 : 0;
}

uint32_t VCI_GetReceiveNum(uint32_t type, uint32_t ind, uint32_t ch)
{
    struct pollfd p;
    if (!valid(ind, ch))
        return 0;
    p.fd = sock[ind][ch];
    p.events = POLLIN;
    return poll(&p, 1, 0) > 0 ? 1 : 0;
}

uint32_t VCI_ClearBuffer(uint32_t type, uint32_t ind, uint32_t ch)
{
    uint8_t d[16];
    if (!valid(ind, ch))
        return 0;
    while (recv(sock[ind][ch], d, sizeof d, MSG_DONTWAIT) > 0)
        ;
    return 1;
}

uint32_t VCI_Transmit(uint32_t type, uint32_t ind, uint32_t ch, VCI_CAN_OBJ *obj, uint32_t len)
{
    struct sockaddr_in a = device();
    uint32_t n;
    if (!valid(ind, ch) || !started[ind][ch] || !obj)
        return 0;
    for (n = 0; n < len; n++) {
        uint8_t d[13];
        uint32_t id = obj[n].ID;
        d[0] = id; d[1] = id >> 8; d[2] = id >> 16; d[3] = id >> 24;
        d[4] = obj[n].DataLen > 8 ? 8 : obj[n].DataLen;
        memset(d + 5, 0, 8);
        memcpy(d + 5, obj[n].Data, d[4]);
        if (sendto(sock[ind][ch], d, sizeof d, 0, (struct sockaddr *)&a, sizeof a) != sizeof d)
            break;
    }
    return n;
}

uint32_t VCI_Receive(uint32_t type, uint32_t ind, uint32_t ch, VCI_CAN_OBJ *obj, uint32_t len, int32_t waitMs)
{
    struct pollfd p;
    uint32_t n = 0;
    if (!valid(ind, ch) || !started[ind][ch] || !obj)
        return 0xFFFFFFFF;
    p.fd = sock[ind][ch];
    p.events = POLLIN;
    if (poll(&p, 1, waitMs > 0 ? waitMs : 0) <= 0)
        return 0;
    while (n < len) {
        uint8_t d[16];
        ssize_t r = recv(sock[ind][ch], d, sizeof d, MSG_DONTWAIT);
        if (r < 0)
            break;
        if (r < 13)
            continue;
        memset(&obj[n], 0, sizeof obj[n]);
        obj[n].ID = d[0] | d[1] << 8 | d[2] << 16 | (uint32_t)d[3] << 24;
        obj[n].DataLen = d[4] > 8 ? 8 : d[4];
        obj[n].ExternFlag = obj[n].ID > 0x7FF;
        memcpy(obj[n].Data, d + 5, 8);
        n++;
    }
    return n;
}
