/*
 * Declares the 10-byte packed header of the exported dot-matrix file and the encoding and range
 * choices; the tests read GB2312 as encode 1 and BIG5 as 2.
 */
using System;
using System.Runtime.InteropServices;

namespace FontTool
{
    /// <summary>
    /// 字库文件头
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct FontInfo
    {
        public byte encode;
        public byte type;
        public UInt16 height;
        public UInt16 indexLen;
        public UInt32 size;
    }

    /// <summary>
    /// 编码类型
    /// </summary>
    enum EncodType
    {
        ASCII,
        GB2312,
        BIG5
    }

    /// <summary>
    /// 编码范围
    /// </summary>
    enum CharRange
    {
        ALL_CHAR,
        UESR_CHAR
    }
}
