/* Stand-in for the .NET Framework's mscoree.dll, built as libmscoree.so beside the assembly:
   GetCORSystemDirectory gives the folder of this library, where the stand-in ngen.exe lies, with a
   trailing separator, as 16-bit characters. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <string.h>

int GetCORSystemDirectory(uint16_t *buffer, int cchBuffer, int *length)
{
    Dl_info info;
    dladdr((void *)GetCORSystemDirectory, &info);
    int n = strrchr(info.dli_fname, '/') - info.dli_fname + 1;
    if (n >= cchBuffer)
        return 0x8007007A; /* ERROR_INSUFFICIENT_BUFFER */
    for (int i = 0; i < n; i++)
        buffer[i] = (unsigned char)info.dli_fname[i];
    buffer[n] = 0;
    *length = n + 1;
    return 0;
}
