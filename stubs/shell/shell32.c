/*
 * Stand-in for Windows' Shell32.dll: the SHGetFileInfo that NewWatch's local folder tree calls for
 * each node's small icon. There is no shell here, so every path gets the same blank 16x16 icon,
 * made as Mono's System.Drawing makes icons (an image of libgdiplus, which Icon.FromHandle
 * accepts). DestroyIcon in the user32 stand-in frees it.
 * Build: gcc -shared -fPIC -O2 -o libShell32.so shell32.c -l:libgdiplus.so.0
 */
#include <string.h>

typedef struct {
    void *hIcon;
    int iIcon;
    unsigned int dwAttributes;
    unsigned short szDisplayName[256];
    unsigned short szTypeName[80];
} SHFILEINFO;

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);

void *SHGetFileInfo(const void *path, unsigned int attributes, SHFILEINFO *info, int size, unsigned int flags)
{
    void *icon = 0;
    memset(info, 0, size);
    /* 0x26200A: 32 bits per pixel ARGB. */
    if (GdipCreateBitmapFromScan0(16, 16, 0, 0x26200A, 0, &icon) != 0)
        return 0;
    info->hIcon = icon;
    return (void *)1;
}
