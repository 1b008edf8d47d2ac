/*
 * Stand-in for Windows' user32.dll: the DestroyIcon that NewWatch calls after each
 * SHGetFileInfo icon (see shell32.c); it frees the libgdiplus image behind the handle.
 * Build: gcc -shared -fPIC -O2 -o libuser32.so user32.c -l:libgdiplus.so.0
 */
extern int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
    return GdipDisposeImage(icon) == 0;
}
