/*
 * Runs the built AOWave program as a child process and calls one of its private methods directly,
 * checking its console output, its exit and the samples it writes. StartProgram sets the child's
 * environment so its native libraries come from stubs/ and its samples go to a chosen file, and
 * Ends bounds how long each test waits. The first test reads two status lines, presses q, then
 * parses the written file. The last test invokes AO_CreateWave through reflection with only two
 * channels enabled.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Sys;
using Xunit;

namespace AOWave.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Starts the built program as its users do, against the stand-ins built into stubs/
        /// (make -C stubs), with standard input and output redirected.
        /// </summary>
        static Process StartProgram(string strAOFile, string strModules)
        {
            string strDir = AppContext.BaseDirectory;
            // Climbs from the output folder to the first ancestor holding stubs/Makefile; if none
            // exists the directory turns null and Path.Combine throws.
            while (!File.Exists(Path.Combine(strDir, "stubs", "Makefile")))
            {
                strDir = Path.GetDirectoryName(strDir);
            }
            // Uses the host that runs the tests when DOTNET_HOST_PATH is set, else dotnet from
            // PATH.
            ProcessStartInfo Info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet");
            Info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "AOWave.dll"));
            // The dynamic loader searches this folder first, so libraries the program loads
            // resolve to those in stubs/.
            Info.Environment["LD_LIBRARY_PATH"] = Path.Combine(strDir, "stubs");
            Info.Environment["STUB_AO_FILE"] = strAOFile;
            if (strModules != null)
            {
                Info.Environment["STUB_MODULES"] = strModules;
            }
            Info.RedirectStandardInput = true;
            // Both are redirected so a test can press a key and read status lines.
            Info.RedirectStandardOutput = true;
            return Process.Start(Info);
        }

        /// <summary>
        /// Waits up to ten seconds for the program to end, and ends it where it does not.
        /// </summary>
        static bool Ends(Process Program)
        {
            // On timeout the child is killed so it cannot outlive the test, and false makes the
            // caller's assertion fail.
            bool bExited = Program.WaitForExit(10000);
            if (!bExited)
            {
                Program.Kill();
            }
            return bExited;
        }

        /// <summary>
        /// Picks the nSampsPerChanAcquired field from a space-separated line, e.g.
        /// "nSampsPerChanAcquired=2048" gives 2048; First throws if the field is absent.
        /// </summary>
        static uint Acquired(string strLine)
        {
            string strField = strLine.Split(' ').First(s => s.StartsWith("nSampsPerChanAcquired="));
            return uint.Parse(strField.Substring(strField.IndexOf('=') + 1));
        }

        [Fact]
        public void OutputsTheFourWavesUntilAKeyIsPressed()
        {
            string strAOFile = Path.GetTempFileName();
            using Process Program = StartProgram(strAOFile, null);
            string[] strStatus = new string[2];
            // i advances only on status lines, so other output is skipped; a null line means the
            // program ended before two reports.
            for (int i = 0; i < 2; )
            {
                string strLine = Program.StandardOutput.ReadLine();
                Assert.NotNull(strLine);
                if (strLine.StartsWith("bTriggered="))
                {
                    strStatus[i++] = strLine;
                }
            }
            Program.StandardInput.Write('q');
            Program.StandardInput.Flush();
            Assert.True(Ends(Program));
            Assert.Equal(0, Program.ExitCode);
            Assert.StartsWith("bTriggered=1 ", strStatus[0]);
            // A larger second count shows output kept running between reports.
            Assert.True(Acquired(strStatus[1]) > Acquired(strStatus[0]), strStatus[0] + " / " + strStatus[1]);

            // Each row holds one space-separated value per channel, parsed culture-independently.
            double[][] fLines = File.ReadAllLines(strAOFile)
                .Select(l => l.Split(' ').Select(s => double.Parse(s, CultureInfo.InvariantCulture)).ToArray())
                .ToArray();
            File.Delete(strAOFile);
            Assert.Equal(1024, fLines.Length);
            Assert.All(fLines, l => Assert.Equal(4, l.Length));
            // Each check compares a column's value at a given row to four decimal places.
            Assert.Equal(10.0, fLines[128][0], 4);
            Assert.Equal(5.0, fLines[64][1], 4);
            Assert.Equal(2.0, fLines[128][2], 4);
            Assert.Equal(1.0, fLines[64][3], 4);
        }

        [Fact]
        public void SaysSoAndEndsWhenNoModuleIsAttached()
        {
            // A fresh unique name that is never created, so its absence afterwards shows nothing
            // was written.
            string strAOFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            using Process Program = StartProgram(strAOFile, "0");
            Assert.True(Ends(Program));
            string strOutput = Program.StandardOutput.ReadToEnd();
            Assert.Contains("no module could be opened", strOutput);
            Assert.False(File.Exists(strAOFile));
        }

        [Fact]
        public void CreateWaveInterleavesOnlyTheEnabledChannels()
        {
            USB3121.USB3121_AO_PARAM AOParam = new USB3121.USB3121_AO_PARAM();
            AOParam.CHParam1.bChannelEn = 1;
            AOParam.CHParam3.bChannelEn = 1;
            AOParam.nSampsPerChan = 1024;
            double[] fAnlgArray = new double[1024 * 4];
            // The method is private static, so reflection is needed; a rename leaves CreateWave
            // null and Invoke throws.
            MethodInfo CreateWave = typeof(Sys.Program).GetMethod("AO_CreateWave", BindingFlags.NonPublic | BindingFlags.Static);

            uint nCount = (uint)CreateWave.Invoke(null, new object[] { fAnlgArray, AOParam });

            // 2048 is 1024 samples times two enabled channels.
            Assert.Equal(2048u, nCount);
            // Sample 64 is a quarter period of channels 1 and 3: their peaks of 5 and 1 V.
            Assert.Equal(5.0, fAnlgArray[2 * 64], 4);
            // Samples are interleaved: even indexes hold channel 1, odd ones channel 3.
            Assert.Equal(1.0, fAnlgArray[2 * 64 + 1], 4);
            // Sample 192 is three quarters: the negative peaks.
            Assert.Equal(-5.0, fAnlgArray[2 * 192], 4);
            Assert.Equal(-1.0, fAnlgArray[2 * 192 + 1], 4);
            // The array was sized for four channels; the rest must stay zero.
            Assert.All(fAnlgArray.Skip(2048), f => Assert.Equal(0.0, f));
        }
    }
}
