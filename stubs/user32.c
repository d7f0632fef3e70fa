/* Stand-in for Windows' user32.dll, not the real one: Mono on Linux loads it as libuser32.so.
   SetParent has no window tree to change here, so it returns NULL, the answer for no previous parent. */
#include <stddef.h>

void *SetParent(void *child, void *newParent)
{
    (void)child;
    (void)newParent;
    return NULL;
}
