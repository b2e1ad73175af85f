/*
 * Declares native entry points in HDP1223Lib.dll for opening a serial port, switching an output on
 * or off, and setting or reading a voltage. Each uses cdecl and returns a bool; the read functions
 * pass their value back through a ref argument.
 */
using System.Runtime.InteropServices;

namespace HDP1223Demo
{
    /// <summary>
    /// Bool parameters and returns, including the ref bool read, use default marshalling, which is
    /// a 4-byte Win32 BOOL on the native side.
    /// </summary>
    public static class HDP1223Lib
    {
        #region 库函数使用【调用标准库】

        /// <summary>
        /// The byte selects the serial port; Program passes 1 and calls this before any other entry
        /// point.
        /// </summary>
        [DllImport("HDP1223Lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool InitSerialPort(byte com);

        #endregion

        #region 输出开关操作 读取&设置

        /// <summary>
        /// 读取通道开关状态
        /// </summary>
        /// <param name="readState"></param>
        /// <returns></returns>
        [DllImport("HDP1223Lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool ReadPowerSwitch(ref bool readState);

        /// <summary>
        /// 设置通道开关
        /// </summary>
        /// <param name="state">设置为True，表示打开；特则为关</param>
        /// <returns></returns>
        [DllImport("HDP1223Lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool SetPowerSwitch(bool state);

        #endregion

        #region 输出电压操作 读取&设置

        /// <summary>
        /// 读取电压
        /// </summary>
        /// <param name="readVoltag">指电压值</param>
        /// <returns></returns>
        [DllImport("HDP1223Lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool ReadVoltag_set( ref float readVoltag);

        /// <summary>
        /// 设置电压
        /// </summary>
        /// <param name="voltag">电压</param>
        /// <returns></returns>
        [DllImport("HDP1223Lib.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static bool SetVoltag(float voltag);
        #endregion
    }
}
