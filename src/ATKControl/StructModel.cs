/*
 * Defines the byte-packed header and per-character record of .ZI files, which are read with
 * BytesToStuct. Pack = 1 leaves no padding, so FontDesc is 21 bytes and charDesc 5.
 */
using System;
using System.Runtime.InteropServices;

namespace ATKControl.StructModel
{
    /// <summary>
    /// .ZI 字库文件头
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FontDesc
    {
        public byte bpp;
        public UInt32 num;
        public UInt16 unicode_min;
        public UInt16 unicode_max;
        public UInt16 line_height;
        public UInt16 base_line;
        public UInt32 unicode_offset;
        public UInt32 bitbmp_offset;
    }

    /// <summary>
    /// 单字符信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct charDesc
    {
        public byte adv_w;
        public byte box_w;
        public byte box_h;
        public sbyte ofs_x;
        public sbyte ofs_y;
    }
}
