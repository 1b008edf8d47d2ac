/*
 * Stand-in for Windows' uxtheme.dll, whose SetWindowTheme NativeTreeView (BaseControls) calls after its
 * window is created. There are no visual styles to switch here: it accepts the call and reports
 * success (S_OK). Build: gcc -shared -fPIC -O2 -o libuxtheme.so uxtheme.c
 */
int SetWindowTheme(void *window, const void *subAppName, const void *subIdList)
{
    return 0;
}
