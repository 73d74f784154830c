/*
 * Stand-in for the AO module's driver library (USB3121.DLL), built to USB3121.DLL.so so that
 * .NET on Linux loads it for DllImport("USB3121.DLL"). No module is attached here: this is a plain
 * stand-in that lets the program run. It holds only the calls that Program.Main makes and keeps
 * the task's state in memory:
 *   STUB_MODULES  the number of attached modules (1 when unset); USB3121_DEV_Create opens an
 *                 index below it and returns (void *)-1 otherwise.
 *   STUB_AO_FILE  where USB3121_AO_WriteAnalog records the written samples, one line per sample
 *                 and one column per enabled channel: the voltages at the output pins.
 * The structs are laid out exactly as the C# declarations in src/USB3121.cs; a C# bool is a
 * 4-byte int.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef struct
{
    unsigned int bChannelEn;
    unsigned int nSampleRange;
    unsigned int nReserved[4];
} USB3121_AO_CH_PARAM;

typedef struct
{
    USB3121_AO_CH_PARAM CHParam[4];
    unsigned int nSampleMode;
    unsigned int nSampsPerChan;
    double fSampleRate;
    unsigned int nClockSource;
    unsigned int bClockOutput;
    unsigned int bRegenModeEn;
    unsigned int nReserved0;
    unsigned int bDTriggerEn;
    unsigned int nDTriggerDir;
    unsigned int nTriggerSens;
    unsigned int nDelaySamps;
    unsigned int nReserved[6];
} USB3121_AO_PARAM;

typedef struct
{
    unsigned int bTaskDone;
    unsigned int bTriggered;
    unsigned int nTaskState;
    unsigned int nAvailSampsPerChan;
    unsigned int nMaxAvailSampsPerChan;
    unsigned int nBufSampsPerChan;
    unsigned int nSampsPerChanAcquired;
    unsigned int nHardUnderflowCnt;
    unsigned int nSoftUnderflowCnt;
    unsigned int nInitTaskCnt;
    unsigned int nReleaseTaskCnt;
    unsigned int nStartTaskCnt;
    unsigned int nStopTaskCnt;
    unsigned int nTransRate;
    unsigned int nReserved[5];
} USB3121_AO_STATUS;

_Static_assert(sizeof(USB3121_AO_PARAM) == 168, "USB3121_AO_PARAM must match src/USB3121.cs");
_Static_assert(sizeof(USB3121_AO_STATUS) == 19 * 4, "USB3121_AO_STATUS must match src/USB3121.cs");

/* One opened module: its AO task's parameters and state. */
typedef struct
{
    USB3121_AO_PARAM AOParam;
    USB3121_AO_STATUS AOStatus;
    double fTrigTime;   /* seconds, monotonic clock, when the soft trigger came */
    double fStopTime;   /* seconds, when the task stopped; 0 while it runs */
} DEVICE;

static double Now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

void *USB3121_DEV_Create(unsigned int nDeviceIdx, int bUsePhysIdx)
{
    const char *strModules = getenv("STUB_MODULES");
    unsigned int nModules = strModules ? (unsigned int)atoi(strModules) : 1;
    (void)bUsePhysIdx;
    if (nDeviceIdx >= nModules)
        return (void *)-1;
    return calloc(1, sizeof(DEVICE));
}

int USB3121_DEV_Release(void *hDevice)
{
    free(hDevice);
    return 1;
}

int USB3121_AO_InitTask(void *hDevice, const USB3121_AO_PARAM *pAOParam, void *pSampEvent)
{
    DEVICE *pDev = hDevice;
    (void)pSampEvent;
    pDev->AOParam = *pAOParam;
    pDev->AOStatus.nInitTaskCnt++;
    return 1;
}

int USB3121_AO_WriteAnalog(void *hDevice, const double *fAnlgArray, unsigned int nWriteSampsPerChan,
    unsigned int *pSampsPerChanWritten, unsigned int *pAvailSampsPerChan, double fTimeout)
{
    DEVICE *pDev = hDevice;
    const char *strFile = getenv("STUB_AO_FILE");
    unsigned int nChannels = 0, i, j;
    (void)fTimeout;
    for (i = 0; i < 4; i++)
        nChannels += pDev->AOParam.CHParam[i].bChannelEn != 0;
    if (strFile)
    {
        FILE *pFile = fopen(strFile, "w");
        if (!pFile)
            return 0;
        for (i = 0; i < nWriteSampsPerChan; i++)
            for (j = 0; j < nChannels; j++)
                fprintf(pFile, j + 1 < nChannels ? "%.6f " : "%.6f\n", fAnlgArray[i * nChannels + j]);
        fclose(pFile);
    }
    pDev->AOStatus.nBufSampsPerChan = nWriteSampsPerChan;
    *pSampsPerChanWritten = nWriteSampsPerChan;
    *pAvailSampsPerChan = 0;
    return 1;
}

int USB3121_AO_StartTask(void *hDevice)
{
    DEVICE *pDev = hDevice;
    pDev->AOStatus.nTaskState = 1;
    pDev->AOStatus.bTriggered = 0;
    pDev->fStopTime = 0;
    pDev->AOStatus.nStartTaskCnt++;
    return 1;
}

int USB3121_AO_SendSoftTrig(void *hDevice)
{
    DEVICE *pDev = hDevice;
    pDev->AOStatus.bTriggered = 1;
    pDev->fTrigTime = Now();
    return 1;
}

int USB3121_AO_GetStatus(void *hDevice, USB3121_AO_STATUS *pAOStatus)
{
    DEVICE *pDev = hDevice;
    USB3121_AO_STATUS *pStatus = &pDev->AOStatus;
    if (pStatus->bTriggered)
    {
        double fEnd = pDev->fStopTime ? pDev->fStopTime : Now();
        pStatus->nSampsPerChanAcquired = (unsigned int)((fEnd - pDev->fTrigTime) * pDev->AOParam.fSampleRate);
    }
    *pAOStatus = *pStatus;
    return 1;
}

int USB3121_AO_StopTask(void *hDevice)
{
    DEVICE *pDev = hDevice;
    pDev->AOStatus.nTaskState = 0;
    pDev->fStopTime = Now();
    pDev->AOStatus.nStopTaskCnt++;
    return 1;
}

int USB3121_AO_ReleaseTask(void *hDevice)
{
    memset(hDevice, 0, sizeof(DEVICE));
    return 1;
}
