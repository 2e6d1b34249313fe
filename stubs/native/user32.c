/* Stand-in for Windows' user32.dll on Linux/Mono: SendMessage and ReleaseCapture, used by the
 * release-notes dialog to drag its borderless window, do nothing; moving windows is the host's. */
int SendMessage(void *hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd; (void)msg; (void)wparam; (void)lparam;
    return 0;
}

int ReleaseCapture(void)
{
    return 1;
}
