/*
 * Stand-in for DiskID32.dll, the Windows library that reads the disk's model and serial
 * (a device's library, not rebuilt here). Built as libDiskID32.so beside ZenbeTia.exe,
 * where Mono finds it for [DllImport("DiskID32.dll")].
 *
 * long DiskID32(unsigned char *model, unsigned char *id): copies the serial of the first
 * disk under /sys/block that has one, and that disk's model where the system gives one,
 * at most 30 bytes each, and returns 0; returns 1 when no serial can be read.
 */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define FIELD_MAX 30

/* Reads one line of a sysfs file into out (at most FIELD_MAX bytes, trimmed); returns its length. */
static size_t read_field(const char *disk, const char *name, unsigned char *out)
{
    char path[512];
    char buf[256];
    snprintf(path, sizeof path, "/sys/block/%s/%s", disk, name);
    FILE *f = fopen(path, "r");
    if (f == NULL)
        return 0;
    size_t n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = '\0';
    char *start = buf;
    while (*start == ' ' || *start == '\t')
        start++;
    size_t len = strcspn(start, "\r\n");
    while (len > 0 && (start[len - 1] == ' ' || start[len - 1] == '\t'))
        len--;
    if (len > FIELD_MAX)
        len = FIELD_MAX;
    memcpy(out, start, len);
    out[len] = '\0';
    return len;
}

long DiskID32(unsigned char *model, unsigned char *id)
{
    struct dirent **disks;
    int count = scandir("/sys/block", &disks, NULL, alphasort);
    long result = 1;
    for (int i = 0; i < count; i++) {
        const char *disk = disks[i]->d_name;
        if (result == 1 && disk[0] != '.'
            && (read_field(disk, "device/serial", id) > 0 || read_field(disk, "serial", id) > 0)) {
            read_field(disk, "device/model", model);
            result = 0;
        }
        free(disks[i]);
    }
    if (count >= 0)
        free(disks);
    return result;
}
