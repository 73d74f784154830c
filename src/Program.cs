using System;
using System.Runtime.InteropServices;
namespace Sys
{
    public class Program 
    {
		[DllImport("msvcrt.dll")]
		public static extern int _getch();
		[DllImport("msvcrt.dll")]
        public static extern int _kbhit();
        public const double PI2 = 6.28318531;
        /// <summary>
        /// Fills nAnlgArray with samples interleaved by channel: for each sample index, one value
        /// per enabled channel in the order 0, 1, 2, 3. The array must hold at least nSampsPerChan
        /// times the number of enabled channels. Returns the total count written; for example, 1024
        /// samples per channel with two channels enabled gives 2048.
        /// </summary>
        static uint AO_CreateWave(double[] nAnlgArray, USB3121.USB3121_AO_PARAM AOParam)
        {

            // A period of 512 samples is used for channels 0 and 2, and 256 samples for channels 1
            // and 3. Reducing i modulo the period keeps the sine argument within one cycle.
            uint nFreqCH0 = 512;
            uint nFreqCH1 = 256;
            uint AnlgArrayCnt = 0;
            for (uint i=0;i<AOParam.nSampsPerChan;i++)
            {
                if(AOParam.CHParam0.bChannelEn==1)
                {
                    // Peak amplitudes are 10, 5, 2 and 1 volts for channels 0 to 3. All of them
                    // stay inside the only AO range, -10 to +10 V.
                    nAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nFreqCH0) / nFreqCH0) * 10;
                    AnlgArrayCnt++;
                }
                if(AOParam.CHParam1.bChannelEn==1)
                {
                    nAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nFreqCH1) / nFreqCH1) * 5;
                    AnlgArrayCnt++;
                }
                if(AOParam.CHParam2.bChannelEn==1)
                {
                    nAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nFreqCH0) / nFreqCH0) * 2;
                    AnlgArrayCnt++;
                }
                if(AOParam.CHParam3.bChannelEn==1)
                {
                    nAnlgArray[AnlgArrayCnt] = Math.Sin(PI2 * (i % nFreqCH1) / nFreqCH1) * 1;
                    AnlgArrayCnt++;
                }
            }

            return AnlgArrayCnt;
        }
        /// <summary>
        /// A default struct, so every channel starts disabled and AO_CreateWave writes nothing
        /// until bChannelEn is set to 1.
        /// </summary>
        public static USB3121.USB3121_AO_PARAM AOParam;
        public static USB3121.USB3121_AO_STATUS AOStatus = new USB3121.USB3121_AO_STATUS();
    }

}
