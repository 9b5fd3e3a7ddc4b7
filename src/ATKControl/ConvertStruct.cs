/*
 * Gives a type's marshalled size in bytes as int or UInt32; for the byte-packed charDesc that is
 * five.
 */
using System;
using System.Runtime.InteropServices;

namespace ATKControl
{
    public class ConvertStruct
    {
        /// <summary>
        /// 结构体的字节数
        /// </summary>
        public static int getStuctSize(Type type)
        {
            return Marshal.SizeOf(type);
        }

        public static UInt32 getStuctSizeU(Type type)
        {
            return Convert.ToUInt32(Marshal.SizeOf(type));
        }
    }
}
