/* Stand-in for Windows' user32.dll, loaded by Mono as libuser32.so: the calls that
 * Animate and MobileForm make succeed and do nothing else (no fade, no window move). */
#include <stdint.h>

int AnimateWindow(intptr_t handle, int ms, int flags) { return 1; }

int ReleaseCapture(void) { return 1; }

int SendMessage(intptr_t hwnd, int wMsg, int wParam, int lParam) { return 1; }
