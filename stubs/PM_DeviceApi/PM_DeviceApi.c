/* Stand-in for PM_DeviceApi.dll, the device library of the Honeywell CE collector (not the real one).
 * It drives no hardware: DeviceApiSet keeps, for each index, the number n and the bytes at p, and
 * DeviceApiGet hands them back. Each call prints one line on stderr. Built as libPM_DeviceApi.so. */
#include <stdio.h>
#include <string.h>

#define MAX_INDICES 128
#define MAX_BYTES 520

struct setting {
    unsigned int index;
    unsigned int n;
    unsigned int size;
    unsigned char bytes[MAX_BYTES];
};

static struct setting settings[MAX_INDICES];
static int count;

static struct setting *find(unsigned int index, int create)
{
    int i;
    for (i = 0; i < count; i++)
        if (settings[i].index == index)
            return &settings[i];
    if (!create || count == MAX_INDICES)
        return NULL;
    memset(&settings[count], 0, sizeof(struct setting));
    settings[count].index = index;
    return &settings[count++];
}

int DeviceApiInit(void)
{
    fprintf(stderr, "PM_DeviceApi: DeviceApiInit\n");
    return 1;
}

int DeviceApiDeinit(void)
{
    fprintf(stderr, "PM_DeviceApi: DeviceApiDeinit\n");
    return 1;
}

int DeviceApiSet(unsigned int index, void *p, unsigned int size, unsigned int n)
{
    struct setting *s = find(index, 1);
    fprintf(stderr, "PM_DeviceApi: DeviceApiSet 0x%08X %u\n", index, n);
    if (s == NULL)
        return 0;
    s->n = n;
    if (p != NULL) {
        s->size = size < MAX_BYTES ? size : MAX_BYTES;
        memcpy(s->bytes, p, s->size);
    }
    return 1;
}

int DeviceApiGet(unsigned int index, void *p, unsigned int size, unsigned int n, unsigned int *pn)
{
    struct setting *s = find(index, 0);
    fprintf(stderr, "PM_DeviceApi: DeviceApiGet 0x%08X %u\n", index, n);
    if (pn != NULL)
        *pn = s != NULL ? s->n : 0;
    if (p != NULL && s != NULL)
        memcpy(p, s->bytes, s->size < size ? s->size : size);
    return 1;
}
