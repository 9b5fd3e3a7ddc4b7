/*
 * Packs a set of characters into a binary bitmap font: a FontDesc header, the sorted character
 * codes as UTF-16, a table of uint offsets, then for each character a charDesc followed by its
 * cropped pixels. The constructor deduplicates and sorts the characters and fills the header
 * fields that depend on them. GetPackFontBuffer then renders each character with GetStrImage,
 * trims it with CalculationCharOffset and packs it at 1 or 4 bits per pixel. The offset table is
 * either indexed by code minus the smallest code or parallel to the sorted list, as chosen by
 * allCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ATKControl;
using ATKControl.StructModel;
using System.Drawing;

namespace FontTool
{
    class PackFontTest
    {
        string str;
        FontDesc fontDesc;

        Font font;
        Font logoFont;
        bool antiAlias;
        bool allCache;
        char[] charList;
        /// <summary>
        /// Offsets of each glyph's pixel data from the start of the output; sized in the
        /// constructor, filled in GetPackFontBuffer.
        /// </summary>
        uint[] bitbmp_list;

        public PackFontTest(string str, bool antiAlias, Font font, Font logoFont = null, bool? allCache = null)
        {
            // Drops CR and LF and repeated characters, keeping first occurrences; an input left
            // empty makes Max below throw InvalidOperationException.
            this.str = new string(str.Replace("\r", "").Replace("\n", "").Distinct().ToArray());
            this.font = font;
            this.logoFont = logoFont;
            this.antiAlias = antiAlias;

            fontDesc = new FontDesc();
            fontDesc.bpp = Convert.ToByte(antiAlias ? 4 : 1);

            fontDesc.num = Convert.ToUInt32(this.str.Length);

            charList = this.str.ToArray();

            fontDesc.unicode_max = charList.Max();
            fontDesc.unicode_min = charList.Min();
            fontDesc.line_height = Convert.ToUInt16(font.Height);
            // Baseline as size times ascent over em height, e.g. 16 * 1802 / 2048 = 14.08, which
            // Convert.ToUInt16 rounds to 14.
            fontDesc.base_line = Convert.ToUInt16(font.Size * font.FontFamily.GetCellAscent(font.Style) / font.FontFamily.GetEmHeight(font.Style));
            // The sort must precede GetPackFontBuffer, whose written code list and parallel offset
            // table both follow this order.
            Array.Sort(charList);
            // Defaults to the direct-index table above 1000 characters. With codes 'A' (65) and
            // 'C' (67) that table has 67 - 65 + 1 = 3 slots, and the slot for 'B' stays 0.
            this.allCache = allCache ?? charList.Length > 1000;
            if (this.allCache)
                bitbmp_list = new uint[(charList.Max() - charList.Min()) + 1];
            else
                bitbmp_list = new uint[charList.Length];


            charDesc desc = new charDesc();

            GetCharBufferBpp('撒', ref desc);

            Console.WriteLine("PackFont");
        }

        /// <summary>
        /// bin排列
        /// </summary>
        public List<Byte> GetPackFontBuffer()
        {

            List<byte> charBuffer = new List<byte>();//字符数据部分
            charDesc charInfo = new charDesc();


            byte[] oneCharbuffer;//单字符数据
            // Start of the glyph area: header, 2 bytes per code, 4 per table entry. E.g. 2
            // characters without allCache give header size + 4 + 8.
            uint charOfs = Convert.ToUInt32(ConvertStruct.getStuctSize(typeof(FontDesc))
                + charList.Length * 2 + bitbmp_list.Length * 4);
            fontDesc.unicode_offset = ConvertStruct.getStuctSizeU(typeof(FontDesc));
            fontDesc.bitbmp_offset = fontDesc.unicode_offset + Convert.ToUInt32(charList.Length * 2);


            for (int i = 0; i < charList.Count(); i++)
            {

                if (antiAlias)
                    oneCharbuffer = GetCharBufferBpp(charList[i], ref charInfo);
                else
                    oneCharbuffer = GetCharBufferNoneBpp(charList[i], ref charInfo);

                // The charDesc goes before the pixels, and charOfs is advanced past it before
                // recording, so each table entry points at pixel data, not at the descriptor.
                charBuffer.AddRange(StructToBytes(charInfo));
                charBuffer.AddRange(oneCharbuffer);

                charOfs = charOfs + ConvertStruct.getStuctSizeU(typeof(charDesc));

                // Direct mode indexes by code minus unicode_min; otherwise by position in the
                // sorted list.
                if (allCache)
                    bitbmp_list[charList[i] - fontDesc.unicode_min] = charOfs;
                else
                    bitbmp_list[i] = charOfs;

                charOfs = charOfs + Convert.ToUInt32(oneCharbuffer.Length);
            }

            List<byte> fileList = new List<byte>();

            // The header is serialized here, after the loop, so the offset fields set above are
            // included.
            fileList.AddRange(FontUtil.StructToBytes(fontDesc));
            // Encoding.Unicode writes each char as two little-endian bytes, matching the
            // charList.Length * 2 used in the offsets.
            fileList.AddRange(Encoding.Unicode.GetBytes(charList));
            fileList.AddRange(BufferUtil.UintArrarToBuffer(bitbmp_list));
            fileList.AddRange(charBuffer);

            return fileList;
        }

        /// <summary>
        /// 获取单字符的数据 无抗锯齿
        /// </summary>
        /// <param name="c"></param>
        /// <param name="desc">单字符信息</param>
        /// <returns></returns>
        public byte[] GetCharBufferNoneBpp(char c, ref charDesc desc)
        {
            Bitmap bmp = GetStrImage(c, font);//获取单字符位图

            desc = CalculationCharOffset(bmp);

            // Rows are padded to whole bytes: box_w 10 gives (10 + 7) / 8 = 2 bytes per row, 20
            // bytes for a 10x10 box.
            byte[] oneCharbuffer = new byte[(desc.box_h) * ((desc.box_w + 7) / 8)];
            int byteIndex = 0;
            Color color;

            for (int y = desc.ofs_y; y < desc.box_h + desc.ofs_y; y++)
            {
                for (int x = desc.ofs_x; x < desc.box_w + desc.ofs_x; x++)
                {
                    color = bmp.GetPixel(x, y);
                    // Any non-black pixel counts as ink; pixel k of a row sets bit k % 8, lowest
                    // bit first, so pixel 9 sets bit 1 (value 2) of the row's second byte.
                    if (color.ToArgb() != Color.Black.ToArgb())
                        oneCharbuffer[byteIndex] |= Convert.ToByte( Math.Pow(2, (x - desc.ofs_x) % 8));


                    //满一字节或行尾换到下一字节
                    if ((x - desc.ofs_x) % 8 == 7 || x == desc.box_w + desc.ofs_x - 1)
                        byteIndex++;

                }

            }
            bmp.Dispose();
            return oneCharbuffer;
        }

        /// <summary>
        /// 获取单字符的数据
        /// </summary>
        /// <param name="c"></param>
        /// <param name="desc">单字符信息</param>
        /// <returns></returns>
        public byte[] GetCharBufferBpp(char c, ref charDesc desc)
        {
            Bitmap bmp = GetStrImage(c, font);//获取单字符位图

            desc = CalculationCharOffset(bmp);

            // Two pixels per byte with rows padded: box_w 5 gives 3 bytes per row.
            byte[] oneCharbuffer = new byte[(desc.box_h) * ((desc.box_w + 1) / 2)];
            int byteIndex = 0;
            Color color;
            int gray = 0;

            for (int y = desc.ofs_y; y < desc.box_h + desc.ofs_y; y++)
            {
                for (int x = desc.ofs_x; x < desc.box_w + desc.ofs_x; x++)
                {
                    color = bmp.GetPixel(x, y);    
                    if (color.ToArgb() != Color.Black.ToArgb())
                    {
                        // Weighted luminance scaled to 0..15: pure white gives 255 / 16 = 15.
                        gray = Convert.ToInt32(color.R * 0.30 + color.G * 0.59 + color.B * 0.11)/16;

                        Console.WriteLine("颜色" + gray);

                        // Even columns fill the low nibble and odd columns the high nibble, so
                        // white at column 1 adds 0xF0.
                        if ((x - desc.ofs_x) % 2 > 0)
                            oneCharbuffer[byteIndex] |= Convert.ToByte((gray << 4));  
                        else
                            oneCharbuffer[byteIndex] |= Convert.ToByte(gray);

                    }

                    //满一字节或行尾换到下一字节
                    if ((x - desc.ofs_x) % 2 == 1 || x == desc.box_w + desc.ofs_x - 1)
                        byteIndex++;

                }

            }
            bmp.Dispose();
            return oneCharbuffer;
        }

        /// <summary>
        /// 获取一个字符的图片
        /// </summary>
        /// <param name="c"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public Bitmap GetStrImage(char c, Font font)
        {
            // Characters in U+F000..U+F8FF are drawn with logoFont when one is given.
            if (logoFont != null && c >= '\uF000' && c <= '\uF8FF')
                font = logoFont;
            // The 1x1 bitmap is only a surface for MeasureString; the real bitmap is then sized to
            // the rounded measured box, and the glyph is drawn in white on black at the origin.
            Bitmap bmp = new Bitmap(1, 1);
            Graphics g = Graphics.FromImage(bmp);

            SizeF size = g.MeasureString(c.ToString(), font);
            g.Dispose();
            bmp.Dispose();
            bmp = new Bitmap(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height));
            g = Graphics.FromImage(bmp);

            g.Clear(Color.Black);
            SolidBrush brush = new SolidBrush(Color.White);
            g.DrawString(c.ToString(), font, brush, new PointF(0, 0));
            brush.Dispose();
            g.Dispose();

            return bmp;

        }

        /// <summary>
        /// 获取单字符的偏移值
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public charDesc CalculationCharOffset(Bitmap bmp)
        {
            // Margins count blank columns and rows from each edge; ink is any non-black pixel.
            charDesc desc = new charDesc();
            int left = 0;
            int right = 0;
            int top = 0;
            int bottom = 0;

            //计算偏移值
            for (int i = 0; i < bmp.Width; i++)
            {
                if (CheckBitmapCol(bmp, i))
                {
                    break;
                }
                left++;
            }
            for (int i = bmp.Width - 1; i > 0; i--)
            {
                if (CheckBitmapCol(bmp, i))
                {
                    break;
                }
                right++;
            }
            for (int i = 0; i < bmp.Height; i++)
            {
                if (CheckBitmapRow(bmp, i))
                {
                    break;
                }
                top++;
            }

            for (int i = bmp.Height - 1; i > 0; i--)
            {
                if (CheckBitmapRow(bmp, i))
                {
                    break;
                }
                bottom++;
            }

            // The advance is the full bitmap width, margins included; Convert.ToByte throws
            // OverflowException above 255.
            desc.adv_w = Convert.ToByte(bmp.Width);
            //无墨迹(空格): 框为 0×0
            if (left == bmp.Width)
                return desc;

            // E.g. a 16x18 bitmap with ink in columns 3..12 and rows 2..15 gives left 3, right 3,
            // box_w 10, top 2, bottom 2, box_h 14, ofs_x 3, ofs_y 2.
            desc.box_w = Convert.ToByte(bmp.Width - left - right);
            desc.box_h = Convert.ToByte(bmp.Height - top - bottom);


            desc.ofs_y = Convert.ToSByte(top);
            desc.ofs_x = Convert.ToSByte(left);

            return desc;
        }

        /// <summary>
        /// Returns true at the first pixel whose ARGB differs from opaque black, so a transparent
        /// pixel also counts as ink; CheckBitmapCol does the same down a column.
        /// </summary>
        public static bool CheckBitmapRow(Bitmap src, int row)
        {
            for (int j = 0; j < src.Width; j++)
            {
                if (src.GetPixel(j, row).ToArgb() != Color.Black.ToArgb())
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CheckBitmapCol(Bitmap src, int col)
        {
            for (int j = 0; j < src.Height; j++)
            {
                if (src.GetPixel(col, j).ToArgb() != Color.Black.ToArgb())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 结构体->字节
        /// </summary>
        /// <param name="structObj">要转换的结构体</param>
        /// <returns>转换后的byte数组</returns>
        public static byte[] StructToBytes(object structObj)
        {
            //得到结构体的大小
            int size = System.Runtime.InteropServices.Marshal.SizeOf(structObj);

            //创建byte数组
            byte[] bytes = new byte[size];

            //分配结构体大小的内存空间
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);

            //将结构体拷到分配好的内存空间
            System.Runtime.InteropServices.Marshal.StructureToPtr(structObj, structPtr, false);

            //从内存空间拷到byte数组
            System.Runtime.InteropServices.Marshal.Copy(structPtr, bytes, 0, size);

            //释放内存空间
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);

            //返回byte数组
            return bytes;
        }
    }
}
