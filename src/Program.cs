/*
 * Plays four sine waves on the module's analog outputs until a key is pressed, printing the output
 * status about every 300 ms. Main sets up the channels and timing in the shared AOParam, and
 * AO_CreateWave fills one interleaved buffer from it. The driver calls run in order: init, write,
 * start, software trigger, status polling, stop, release task, release device. Failed prints the
 * name of any call that returns false, and Main then returns at once without making the later
 * calls.
 */
using System;
using System.Runtime.InteropServices;
namespace Sys
{
    public class Program 
    {
		/// <summary>
		/// From the C runtime, _kbhit returns nonzero while a keystroke is waiting, and _getch
		/// reads that keystroke without echoing it.
		/// </summary>
		[DllImport("msvcrt.dll")]
		public static extern int _getch();
		[DllImport("msvcrt.dll")]
        public static extern int _kbhit();
        public const double PI2 = 6.28318531;
        /// <summary>
        /// Fills fAnlgArray with samples interleaved by channel: for each sample index, one value
        /// per enabled channel in the order 0, 1, 2, 3. The array must hold at least nSampsPerChan
        /// times the number of enabled channels. Returns the total count written; for example, 1024
        /// samples per channel with two channels enabled gives 2048.
        /// </summary>
        static uint AO_CreateWave(double[] fAnlgArray, USB3121.USB3121_AO_PARAM AOParam)
        {

            // Periods are in samples. At the 10000 samples/s set in Main, 512 samples is about
            // 19.5 Hz and 256 samples is about 39.1 Hz.
            uint nPeriodCH0 = 512;
            uint nPeriodCH1 = 256;
            uint AnlgArrayCnt = 0;
            // With 1024 samples per channel, channels 0 and 2 get 2 whole periods and channels 1
            // and 3 get 4, so the regenerated buffer loops without a phase jump.
            for (uint i=0;i<AOParam.nSampsPerChan;i++)
            {
                if(AOParam.CHParam0.bChannelEn==1)
                {
                    // i % nPeriodCH0 wraps the phase. For example, i=128 gives sin(2π·128/512)=1,
                    // so channel 0 peaks at +10 V.
                    fAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nPeriodCH0) / nPeriodCH0) * 10;
                    AnlgArrayCnt++;
                }
                if(AOParam.CHParam1.bChannelEn==1)
                {
                    fAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nPeriodCH1) / nPeriodCH1) * 5;
                    AnlgArrayCnt++;
                }
                if(AOParam.CHParam2.bChannelEn==1)
                {
                    fAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nPeriodCH0) / nPeriodCH0) * 2;
                    AnlgArrayCnt++;
                }
                if(AOParam.CHParam3.bChannelEn==1)
                {
                    fAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nPeriodCH1) / nPeriodCH1) * 1;
                    AnlgArrayCnt++;
                }
            }

            return AnlgArrayCnt;
        }
        public static USB3121.USB3121_AO_PARAM AOParam;
        public static USB3121.USB3121_AO_STATUS AOStatus = new USB3121.USB3121_AO_STATUS();

        /// <summary>
        /// Prints which driver call failed when bResult is false, so that Main can end there.
        /// </summary>
        static bool Failed(bool bResult, string strCall)
        {
            if (!bResult)
            {
                Console.WriteLine(strCall + " failed");
            }
            // Returns true on failure so callers can write if (Failed(...)) return.
            return !bResult;
        }

        static void Main(string[] args)
        {
            // A handle of -1 means the module could not be opened.
            IntPtr hDevice = USB3121.USB3121_DEV_Create(0, false);
            if (hDevice == (IntPtr)(-1))
            {
                Console.WriteLine("USB3121_DEV_Create failed: no module could be opened");
                return;
            }

            AOParam.CHParam0.bChannelEn = 1;
            AOParam.CHParam0.nSampleRange = USB3121.USB3121_AO_SAMPRANGE_N10_P10V;
            AOParam.CHParam1.bChannelEn = 1;
            AOParam.CHParam1.nSampleRange = USB3121.USB3121_AO_SAMPRANGE_N10_P10V;
            AOParam.CHParam2.bChannelEn = 1;
            AOParam.CHParam2.nSampleRange = USB3121.USB3121_AO_SAMPRANGE_N10_P10V;
            AOParam.CHParam3.bChannelEn = 1;
            AOParam.CHParam3.nSampleRange = USB3121.USB3121_AO_SAMPRANGE_N10_P10V;
            AOParam.nSampleMode = USB3121.USB3121_AO_SAMPMODE_CONTINUOUS;
            AOParam.nSampsPerChan = 1024;
            AOParam.fSampleRate = 10000.0;
            AOParam.nClockSource = USB3121.USB3121_AO_CLKSRC_LOCAL;
            // The written buffer repeats, so one write of 1024 samples per channel plays on.
            AOParam.bRegenModeEn = 1;
            AOParam.bDTriggerEn = 0;
            // AOParam is passed by ref, so the driver can write back into it. IntPtr.Zero passes
            // no sample event.
            if (Failed(USB3121.USB3121_AO_InitTask(hDevice, ref AOParam, IntPtr.Zero), "USB3121_AO_InitTask"))
                return;

            // The buffer is sized for all four channels whatever is enabled: 1024×4 = 4096
            // doubles. That covers AO_CreateWave's interleaved output, whose returned count is not
            // used.
            double[] fAnlgArray = new double[AOParam.nSampsPerChan * USB3121.USB3121_AO_MAX_CHANNELS];
            AO_CreateWave(fAnlgArray, AOParam);
            uint nSampsPerChanWritten = 0;
            uint nAvailSampsPerChan = 0;
            double fTimeout = 10.0;
            // The buffer is loaded before StartTask, so output begins with the whole waveform in
            // place.
            if (Failed(USB3121.USB3121_AO_WriteAnalog(hDevice, fAnlgArray, AOParam.nSampsPerChan, ref nSampsPerChanWritten, ref nAvailSampsPerChan, fTimeout), "USB3121_AO_WriteAnalog"))
                return;
            if (Failed(USB3121.USB3121_AO_StartTask(hDevice), "USB3121_AO_StartTask"))
                return;
            // bDTriggerEn is 0, so this software trigger is what begins output after the task
            // starts.
            if (Failed(USB3121.USB3121_AO_SendSoftTrig(hDevice), "USB3121_AO_SendSoftTrig"))
                return;

            Console.WriteLine("Output started; press any key to stop.");
            // _kbhit only peeks, so the loop keeps polling until a key is waiting.
            while (_kbhit() == 0)
            {
                if (Failed(USB3121.USB3121_AO_GetStatus(hDevice, ref AOStatus), "USB3121_AO_GetStatus"))
                    return;
                Console.WriteLine("bTriggered={0} nSampsPerChanAcquired={1} nAvailSampsPerChan={2} nHardUnderflowCnt={3} nSoftUnderflowCnt={4}",
                    AOStatus.bTriggered, AOStatus.nSampsPerChanAcquired, AOStatus.nAvailSampsPerChan, AOStatus.nHardUnderflowCnt, AOStatus.nSoftUnderflowCnt);
                System.Threading.Thread.Sleep(300);
            }
            // Consumes the waiting key so it is not left in the console input.
            _getch();

            // The task is stopped before it is released, and the device handle is released last.
            if (Failed(USB3121.USB3121_AO_StopTask(hDevice), "USB3121_AO_StopTask"))
                return;
            if (Failed(USB3121.USB3121_AO_ReleaseTask(hDevice), "USB3121_AO_ReleaseTask"))
                return;
            Failed(USB3121.USB3121_DEV_Release(hDevice), "USB3121_DEV_Release");
        }
    }

}
