/*
 * Tests a power-supply control program in two ways. Some tests launch the built program as a child
 * process, choose its COM port through an environment variable, and match the text it prints.
 * Others call the library directly on port 1 and check that values they set read back unchanged.
 */
using System;
using System.Diagnostics;
using Xunit;

namespace HDP1223Demo
{
    public class HDP1223DemoTests
    {
        /// 像用户一样启动程序，返回标准输出
        static string Run(string com)
        {
            var start = new ProcessStartInfo("dotnet", "HDP1223Demo.dll")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            // The child process takes its port from this variable; the first test passes null
            // here.
            start.Environment["HDP1223_COM"] = com;
            using var process = Process.Start(start);
            // Reading all of standard output before waiting keeps the child from blocking on a
            // full output pipe.
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        [Fact]
        public void ProgramRunsEachJobOnCom1()
        {
            // Expects four lines in this order, ending with a voltage from 1 to 29; for example,
            // 12 matches, while 0 or 30 does not.
            Assert.Matches("^init=True\nsetPowerSwitch=True\nreadState=True\nreadVoltagValue=([1-9]|[12][0-9])\n$", Run(null));
        }

        [Fact]
        public void ProgramStopsWithoutSupplyOnCom1()
        {
            // Only the failed init line may appear, so no later step may print anything.
            Assert.Equal("init=False\n", Run("2"));
        }

        [Fact]
        public void PowerSwitchReadsBackWhatWasSet()
        {
            Assert.True(HDP1223Lib.InitSerialPort(1));
            bool readState = false;
            HDP1223Lib.SetPowerSwitch(true);
            HDP1223Lib.ReadPowerSwitch(ref readState);
            Assert.True(readState);
            HDP1223Lib.SetPowerSwitch(false);
            HDP1223Lib.ReadPowerSwitch(ref readState);
            Assert.False(readState);
        }

        [Fact]
        public void VoltagReadsBackWhatWasSet()
        {
            Assert.True(HDP1223Lib.InitSerialPort(1));
            float readVoltag = 0;
            HDP1223Lib.SetVoltag(12.5f);
            HDP1223Lib.ReadVoltag_set(ref readVoltag);
            // 12.5 is exactly representable as a float, so exact equality does not depend on
            // rounding.
            Assert.Equal(12.5f, readVoltag);
        }
    }
}
