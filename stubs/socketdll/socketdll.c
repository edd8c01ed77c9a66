/*
 * Stand-in for SocketDLL.dll, the native socket of PluginSettings' secure mode: the same calls over
 * a plain TCP connection (no TLS). The library keeps one connection, as its calls take no handle.
 * ConnectSocket takes no port: it connects to port 443, the one RemoteManagement.UpdateWindow passes
 * with the secure flag. Results as PluginSettings reads them: 0 is success (PollRead: 0 an error or
 * a closed connection, 1 nothing to read, 2 data waiting); Receive returns a malloc'd buffer, which
 * the caller frees with Marshal.FreeHGlobal. Mapped in Braneza.exe.config; built by stubs/build.sh.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <poll.h>
#include <sys/socket.h>
#include <netinet/in.h>

#define PORT 443
#define CHUNK 65536

static int fd = -1;

int CreateSocket(void *callback) { (void)callback; return 0; }

/* The addresses are IPv4 in network order (the octets in memory order, as BitConverter packs them). */
int ConnectSocket(uint32_t remoteAddress, uint32_t localAddress)
{
    struct sockaddr_in remote;
    (void)localAddress;
    if (fd >= 0) close(fd);
    fd = socket(AF_INET, SOCK_STREAM, 0);
    memset(&remote, 0, sizeof remote);
    remote.sin_family = AF_INET;
    remote.sin_port = htons(PORT);
    remote.sin_addr.s_addr = remoteAddress;
    return (fd >= 0 && connect(fd, (struct sockaddr *)&remote, sizeof remote) == 0) ? 0 : -1;
}

int Send(const uint8_t *message, uint32_t messageSize)
{
    while (messageSize > 0) {
        ssize_t sent = send(fd, message, messageSize, MSG_NOSIGNAL);
        if (sent <= 0) return -1;
        message += sent; messageSize -= (uint32_t)sent;
    }
    return 0;
}

int PollRead(void)
{
    struct pollfd p = { fd, POLLIN, 0 };
    char c;
    int ready = poll(&p, 1, 0);
    if (ready < 0) return 0;
    if (ready == 0) return 1;
    return recv(fd, &c, 1, MSG_PEEK) > 0 ? 2 : 0;
}

int Receive(uint8_t **buffer, uint32_t *messageSize)
{
    ssize_t got;
    *buffer = malloc(CHUNK);
    got = recv(fd, *buffer, CHUNK, 0);
    *messageSize = got > 0 ? (uint32_t)got : 0;
    return (int)*messageSize;
}

int CloseSocket(void)
{
    if (fd >= 0) { shutdown(fd, SHUT_RDWR); close(fd); }
    fd = -1;
    return 0;
}
