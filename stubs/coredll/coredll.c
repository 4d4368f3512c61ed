/* Stand-in for coredll.dll, the phone's kernel: only KernelIoControl, which MInformation.Reset()
 * calls to ask the HAL for a soft reset. It prints the control code it got and returns TRUE. */
#include <stdio.h>
#include <stdint.h>

int KernelIoControl(uint32_t dwIoControlCode, void *lpInBuf, uint32_t nInBufSize,
                    void *lpOutBuf, uint32_t nOutBufSize, uint32_t *lpBytesReturned)
{
    printf("KernelIoControl: control code 0x%08X, soft reset asked for\n", dwIoControlCode);
    fflush(stdout);
    return 1;
}
