/*
 * Opens serial port 1 and, only if that succeeds, switches the output on, sets a random voltage
 * and prints the read-back state and voltage.
 */
using System;

namespace HDP1223Demo
{
    class Program
    {
        static void Main(string[] args)
        {
            ///初始化串口
            bool init = HDP1223Lib.InitSerialPort(1);

            Console.WriteLine($"init={init}");
            if (init)
            {
                bool setPowerSwitch = HDP1223Lib.SetPowerSwitch(true);
                Console.WriteLine($"setPowerSwitch={setPowerSwitch}");

                bool readState = false;
                HDP1223Lib.ReadPowerSwitch(ref readState);
                Console.WriteLine($"readState={readState}");

                Random random = new Random();
                // The upper bound of Next is exclusive, so the voltage is a whole number from 1 to
                // 29, widened to float for SetVoltag.
                int voltag = random.Next(1, 30);
                HDP1223Lib.SetVoltag(voltag);

                float readVoltagValue = 0;
                HDP1223Lib.ReadVoltag_set(ref readVoltagValue);
                Console.WriteLine($"readVoltagValue={readVoltagValue}");
            }


            Console.ReadKey();
        }
    }
}
