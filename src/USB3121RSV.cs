/*
 * Declares constants and P/Invoke entry points for the native USB3121.DLL. Through them managed
 * code can find a device, read and set its identity, calibration and 5 V output, and use the
 * library's file routines. Device calls take an IntPtr device handle, return a bool for success
 * and write their results back through ref parameters. The file routines run in order: create or
 * open a file to get a handle, read, write, seek or query its length through that handle, then
 * release it. The class itself holds no state.
 */
using System;
using System.Runtime.InteropServices;

namespace Sys
{
    public class USB3121RSV
    {
        // 文件操作方式
        public const uint USB3121_FILE_OPTMODE_CREATE_NEW  = 0x00000001; // 创建新文件，若文件已存在则返回失败
        public const uint USB3121_FILE_OPTMODE_CREATE_ALWAYS = 0x00000002; // 创建新文件，若文件已存在则覆盖原文件
        public const uint USB3121_FILE_OPTMODE_OPEN_EXISTING = 0x00000003; // 打开已有文件，若文件不存在则返回失败
        public const uint USB3121_FILE_OPTMODE_OPEN_ALWAYS   = 0x00000004; // 若文件已存在则打开，若文件不存在则创建文件

        // 文件相对偏移参考基点
        public const uint USB3121_FILE_BASEMODE_BEGIN   = 0x00000000; // 自文件起始处向后偏移
        /// <summary>
        /// With CURRENT or END, the offset given to USB3121_FILE_SetOffset may be negative; for
        /// example, END with -16 moves to 16 bytes before the end.
        /// </summary>
        public const uint USB3121_FILE_BASEMODE_CURRENT = 0x00000001; // 自文件当前位置处向后或向前偏移
        public const uint USB3121_FILE_BASEMODE_END     = 0x00000002; // 自文件末尾处向后或向前偏移

        // 单位类型
        public const uint USB3121_UNIT_TYPE_NS      = 0x00000000; // 纳秒
        public const uint USB3121_UNIT_TYPE_US      = 0x00000001; // 微秒
        public const uint USB3121_UNIT_TYPE_MS      = 0x00000002; // 毫秒
        public const uint USB3121_UNIT_TYPE_S       = 0x00000003; // 秒
        public const uint USB3121_UNIT_TYPE_M       = 0x00000004; // 分钟
        public const uint USB3121_UNIT_TYPE_H       = 0x00000005; // 小时
        public const uint USB3121_UNIT_TYPE_D       = 0x00000006; // 天
        public const uint USB3121_UNIT_TYPE_AUTO    = 0x00000007; // 自动选择合适的单位类型（纳秒到小时），仅用于格式化输出字符串

        /// <summary>
        /// Default DllImport settings apply, so the library is looked up by name on first call and
        /// a bool return is marshalled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_ConfigDialog(
            IntPtr hDevice
            );

        /// <summary>
        /// bLgcIdxList and bPhysIdxList have no Out attribute, and bool arrays are not blittable,
        /// so they are only copied to native memory. bUsedList is marked In and Out, so the flags
        /// the native side writes are copied back into the managed array.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_Find(
            [MarshalAs(UnmanagedType.LPArray)] bool[] bLgcIdxList,  // 逻辑索引号查找位置标记列表
            [MarshalAs(UnmanagedType.LPArray)] bool[] bPhysIdxList, // 物理索引号查找位置标记列表
            [In, Out, MarshalAs(UnmanagedType.LPArray)] bool[] bUsedList, // 设备打开状态返回列表（返回 TRUE 表示设备已被本进程首次打开）
            uint nDemandCnt,                                        // 查找数量需求（1 表示只需一个）
            ref uint pFoundCnt                                      // 实际找到数量返回
            );

        /// <summary>
        /// A ref bool is marshalled as a 4-byte BOOL, and C# requires pCaled to be assigned before
        /// the call.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_IsCaled(
            IntPtr hDevice,   // 设备句柄
            ref bool pCaled   // 校准状态返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_SelfCal(
            IntPtr hDevice    // 设备句柄
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_IsCaled(
            IntPtr hDevice,   // 设备句柄
            ref bool pCaled   // 校准状态返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_SelfCal(
            IntPtr hDevice    // 设备句柄
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetPhysIdx(
            IntPtr hDevice,   // 设备句柄
            ref uint pPhysIdx // 物理索引号返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_SetPhysIdx(
            IntPtr hDevice,   // 设备句柄
            uint nPhysIdx     // 物理索引号设置
            );

        /// <summary>
        /// One call fills all three version outputs, and each ref variable must be assigned before
        /// it is passed.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetVersion(
            IntPtr hDevice,       // 设备句柄
            ref uint pDllVer,     // 动态库版本号返回
            ref uint pDriverVer,  // 驱动程序版本号返回
            ref uint pFirmwareVer // 固件程序版本号返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetSerialNum(
            IntPtr hDevice,       // 设备句柄
            ref uint pSerialNum   // 序列号返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetUserPID(
            IntPtr hDevice,   // 设备句柄
            ref uint pUserPID // 用户定义设备ID返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_SetUserPID(
            IntPtr hDevice,   // 设备句柄
            uint nUserPID     // 用户定义设备ID设置
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetPowerMode(
            IntPtr hDevice,    // 设备句柄
            ref uint pPowerMode // 供电方式返回
            );

        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_SetPower5VState(
            IntPtr hDevice,   // 设备句柄
            bool bEnable      // 输出状态设置
            );

        /// <summary>
        /// Reports the enabled state and the overload flag together, so after
        /// USB3121_DEV_SetPower5VState a caller can read both in one call.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetPower5VState(
            IntPtr hDevice,       // 设备句柄
            ref bool pEnabled,    // 输出状态返回
            ref bool pOverload    // 过载状态返回
            );

        /// <summary>
        /// The file name is passed as a raw pointer, so no string marshalling happens here; the
        /// caller builds the native string and frees it afterwards. The returned handle is the one
        /// that Read, Write, GetLength, SetOffset and Release take.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern IntPtr USB3121_FILE_Create(
            IntPtr strFileName, // 文件名
            uint nOptMode       // 文件操作方式
            );

        /// <summary>
        /// pDataBuffer must point to unmanaged or pinned memory that stays valid for the whole
        /// call, for example from Marshal.AllocHGlobal or a pinned GCHandle.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern uint USB3121_FILE_Read(
            IntPtr hFile,       // 文件句柄
            IntPtr pDataBuffer, // 数据缓冲区，一次读操作后数据被依次存入数据缓冲区
            uint nSizeBytes     // 所需读取的字节数，应保证此大小不超过数据缓冲区大小
            );

        [DllImport("USB3121.DLL")]
        public static extern uint USB3121_FILE_Write(
            IntPtr hFile,       // 文件句柄
            IntPtr pDataBuffer, // 数据缓冲区，一次写操作前数据依次从数据缓冲区中获得
            uint nSizeBytes     // 所需写入的字节数，应保证此大小不超过数据缓冲区大小
            );

        [DllImport("USB3121.DLL")]
        public static extern ulong USB3121_FILE_GetLength(
            IntPtr hFile   // 文件句柄
            );

        /// <summary>
        /// nBaseMode is an int while the BASEMODE constants are uint, so passing one needs an
        /// explicit cast such as (int)USB3121_FILE_BASEMODE_END. The offset is 64-bit, like the
        /// ulong length from USB3121_FILE_GetLength.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_FILE_SetOffset(
            IntPtr hFile,     // 文件句柄
            long nOffsetBytes,// 字节偏移量（可为负值）
            int nBaseMode     // 文件相对偏移参考基点
            );

        /// <summary>
        /// Like USB3121_FILE_Create, it takes the disk name as a pointer, so the caller marshals
        /// the string.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern ulong USB3121_FILE_GetDiskFreeBytes(
            IntPtr strDiskName // 磁盘根目录名
            );

        /// <summary>
        /// Ends the use of a handle from USB3121_FILE_Create; after this call, the handle should
        /// not be passed to the other file calls.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_FILE_Release(
            IntPtr hFile       // 文件句柄
            );
    }
}
