/*
 * Renders one character white on black into a bitmap sized by GDI+ string measurement, then reads
 * it pixel by pixel, where any pixel that is not exactly black counts as lit. The constructor
 * measures a sample glyph to fix the left and top offsets. GetBitMap and GetBuffer then
 * sample a fontSize×fontSize window starting at those offsets, and setting Font through the
 * property measures them again for the new font. GetBuffer packs that window into bytes, and the
 * GB2312, BIG5, ASCII and custom-text exporters join one such block per character. Struct and byte
 * marshalling helpers and a picture-to-character-art renderer share nothing with the rest but the
 * class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace FontTool
{
    class FontUtil
    {
        /// <summary>
        /// 字体
        /// </summary>
        private Font font;
        public Font Font
        {
            get
            {
                return font;
            }

            set
            {
                font = value;
                GetOffset();
            }
        }
        /// <summary>
        /// 偏移位
        /// </summary>
        private int left;
        /// <summary>
        /// GetOffset counts right but nothing here reads it; bottom only feeds the top calculation,
        /// while left and top are added to pixel coordinates when sampling glyphs.
        /// </summary>
        private int right;
        private int top;
        private int bottom;
        public FontUtil(Font font)
        {
            this.font = font;
            // Offsets are computed here and whenever Font is set.
            GetOffset();
        }
            /// <summary>
            /// Only hz[0] is drawn, so an empty string throws IndexOutOfRangeException. The 1×1
            /// bitmap only supplies a Graphics for MeasureString; the measured box is rounded to
            /// whole pixels and can be larger than the font size, which is the margin GetOffset
            /// works out.
            /// </summary>
            public Bitmap GetStrImage(string hz, Font font)
        {
            hz = hz[0].ToString();
            Bitmap bitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(bitmap);
            SizeF size = graphics.MeasureString(hz, font);
            graphics.Dispose();
            bitmap.Dispose();
            bitmap = new Bitmap(Math.Max(1, Convert.ToInt32(size.Width)), Convert.ToInt32(size.Height));
            graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.Black);
            SolidBrush brush = new SolidBrush(Color.White);
            graphics.DrawString(hz, font, brush, new PointF(0, 0));
            brush.Dispose();
            graphics.Dispose();
            return bitmap;
        }

        /// <summary>
        /// Scales any bitmap into an LED-style preview: each source pixel becomes a 6×6 cell on an
        /// 8-pixel pitch, light blue if non-black and dark olive otherwise. Example: a 10×12 source
        /// gives an 80×96 image, and source pixel (3,2) fills the cell at (24,16).
        /// </summary>
        public Bitmap GetPointImage(Bitmap bmp)
        {
            int size = 6;
            int spaceat = 2;
            RectangleF ret;
            SolidBrush highBrush = new SolidBrush(Color.FromArgb(156, 224, 239));
            SolidBrush lowBrush = new SolidBrush(Color.FromArgb(73, 80, 40));
            Bitmap tmp = new Bitmap((size + spaceat) * bmp.Width, (size + spaceat) * bmp.Height);
            Graphics g = Graphics.FromImage(tmp);
            g.Clear(Color.Black);
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            for (int i = 0; i < tmp.Width; i++)
            {
                for (int j = 0; j < tmp.Height; j++)
                {
                    ret = new RectangleF(i * size + i * spaceat, j * size + j * spaceat, size, size);
                    // i and j run up to the output image size rather than the source size, so the
                    // bounds test keeps GetPixel inside the source.
                    if (i < bmp.Width && j < bmp.Height && bmp.GetPixel(i, j).ToArgb() != Color.Black.ToArgb())
                    {
                        Color color = bmp.GetPixel(i, j);
                        // The weighted luminance is only printed; the cell colour depends solely
                        // on the non-black test.
                        double gray = color.R * 0.3 + color.G * 0.59 + color.B * 0.11;
                        System.Console.WriteLine("灰度" + Convert.ToInt32(gray).ToString());
                        g.FillRectangle(highBrush, ret);
                    }
                    else
                    {
                        g.FillRectangle(lowBrush, ret);
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// 获取偏移
        /// </summary>
        private void GetOffset()
        {
            // A fixed sample character is rendered in the current font and scanned from all four
            // sides to find where its ink starts.
            string hz = "永";
            Bitmap bp = GetStrImage(hz, font);
            //从左往右遇到黑色
            left = 0;
            // Each scan counts lines up to and including the first one with ink, so ink first
            // appearing in column 3 gives left = 4; with no ink at all, left ends at the width.
            for (int i = 0; i < bp.Width; i++)
            {
                left++;
                if (CheckBitmapCol(bp, i) == true)
                {
                    break;
                }
            }
            //从右往左遇到黑色
            right = 0;
            // The reverse scans stop before index 0, so they count at most Width-1 (or Height-1)
            // lines.
            for (int i = bp.Width - 1; i > 0; i--)
            {
                right++;
                if (CheckBitmapCol(bp, i) == true)
                {
                    break;
                }
            }
            //从上到黑
            top = 0;
            for (int i = 0; i < bp.Height; i++)
            {
                top++;
                if (CheckBitmapRow(bp, i) == true)
                {
                    break;
                }
            }
            //从下到黑
            bottom = 0;
            for (int i = bp.Height - 1; i > 0; i--)
            {
                bottom++;
                if (CheckBitmapRow(bp, i) == true)
                {
                    break;
                }
            }
            // The scanned left is overwritten with half the horizontal margin beyond the font
            // size: width 27 and size 24 give 1.5, which Convert.ToInt32 rounds to even, giving 2.
            left = Convert.ToInt32((bp.Width - font.Size) / 2.0f);
            // top-1 is the first inked row, and top+bottom-2 is the number of blank rows above and
            // below. Subtracting the extra height and halving splits the margin. Example: Height
            // 28, size 24, top 5, bottom 3 gives 4 - (6 - 4)/2 = 3.
            top = Convert.ToInt32(top - 1 - ((top + bottom - 2) - (bp.Height - font.Size)) / 2.0f);
            bp.Dispose();
        }

        /// <summary>
        /// Compares full ARGB values against black, so anti-aliased grey edge pixels count as ink.
        /// </summary>
        public static bool CheckBitmapRow(Bitmap src, int row)
        {
            for (int i = 0; i < src.Width; i++)
            {
                if (src.GetPixel(i, row).ToArgb() != Color.Black.ToArgb())
                {
                    return true;
                }
            }
            return false;
        }
        public static bool CheckBitmapCol(Bitmap src, int col)
        {
            for (int i = 0; i < src.Height; i++)
            {
                if (src.GetPixel(col, i).ToArgb() != Color.Black.ToArgb())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds an LED preview of the first character as a fontSize×fontSize grid of 6-pixel
        /// cells on an 8-pixel pitch. Font.Size is rounded, so 16.5 gives 16 cells per side. It
        /// also writes the raw glyph image to abc.bmp in the working directory.
        /// </summary>
        public Bitmap GetBitMap(string str)
        {
            int fontSize = Convert.ToInt32(this.font.Size);
            int size = 6;
            int spaceat = 2;
            RectangleF ret;
            SolidBrush highBrush = new SolidBrush(Color.FromArgb(156, 224, 239));
            SolidBrush lowBrush = new SolidBrush(Color.FromArgb(73, 80, 40));
            Bitmap bitmap = GetStrImage(str, font);
            bitmap.Save("abc.bmp");
            Bitmap tmp = new Bitmap((size + spaceat) * fontSize, (size + spaceat) * fontSize);
            Graphics g = Graphics.FromImage(tmp);
            for (int i = 0; i < fontSize; i++)
            {
                for (int j = 0; j < fontSize; j++)
                {
                    ret = new RectangleF(i * size + i * spaceat, j * size + j * spaceat, size, size);
                    // i is the x coordinate and j the y coordinate, so the grid is filled column
                    // by column from the glyph shifted by left and top.
                    if (i + left < bitmap.Width && j + top < bitmap.Height && bitmap.GetPixel(i + left, j + top).ToArgb() != Color.Black.ToArgb())
                    {
                        g.FillRectangle(highBrush, ret);
                    }
                    else
                    {
                        g.FillRectangle(lowBrush, ret);
                    }
                }
            }
            return tmp;
        }
        /// <summary>
        /// Returns width*fontSize bytes, where width = ceil(fontSize/8). Size 12 gives a 24-byte
        /// block and size 16 gives 32 bytes. Each row starts a new byte and a lit pixel sets bit
        /// (column % 8), the leftmost in bit 0; the grid is also echoed to the console as filled
        /// and empty squares.
        /// </summary>
        public byte[] GetBuffer(string str)
        {
            int fontSize = Convert.ToInt32(this.font.Size);
            int width = (fontSize + 7) / 8;
            byte[] buffer = new byte[width * fontSize];
            Bitmap bitp = GetStrImage(str, font);
            int byteIndex = 0;
            for (int i = 0; i < fontSize; i++)
            {
                for (int j = 0; j < fontSize; j++)
                {
                    // j walks x along a row and i walks y. Pixels that fall outside the rendered
                    // glyph image stay zero.
                    if (j + left < bitp.Width && i + top < bitp.Height && bitp.GetPixel(j + left, i + top).ToArgb() != Color.Black.ToArgb())
                    {
                        buffer[byteIndex] |= Convert.ToByte(Math.Pow(2, j % 8));
                        Console.Write("■");
                    }
                    else
                    {
                        Console.Write("□");
                    }
                    // The byte index advances after columns 7, 15, … but the row's last, and once
                    // more at the row's end. Size 16 therefore uses two bytes per row and size 24
                    // three, which matches width.
                    if (j % 8 == 7 && j != fontSize - 1)
                        byteIndex++;
                }
                byteIndex++;
                Console.Write("\r\n");
            }
            bitp.Dispose();

            return buffer;
        }

        /// <summary>
        /// Lead bytes run 0xA1–0xF7 (87 rows) and trail bytes 0xA1–0xFE (94 columns). Each pair is
        /// decoded with the gb2312 code page and yields one block, so the output holds 87*94 = 8178
        /// blocks in code order, even for pairs the code page leaves unmapped.
        /// </summary>
        public byte[] GetGb2312Buffer()
        {
            byte areaCode = 0xA1;
            byte bitcode = 0xA1;
            List<byte> data = new List<byte>();
            string testChar;
            for (int j = 0; j < 87; j++)
            {
                for (int i = 0; i < 94; i++)
                {
                    testChar = FontUtil.GetGB2312CH((byte)(j + areaCode), (byte)(i + bitcode));
                    data.AddRange(GetBuffer(testChar));
                }
            }

            return data.ToArray();
        }

        /// <summary>
        /// Lead bytes 0xA1–0xFE and trail bytes 0x40–0xFE, as PackFontForm.GetBig5Buffer walks them;
        /// each pair is decoded with the big5 code page and yields one block, in code order.
        /// </summary>
        public byte[] GetBig5Buffer()
        {
            List<byte> data = new List<byte>();
            for (int i = 0xA1; i <= 0xFE; i++)
            {
                for (int k = 0x40; k <= 0xFE; k++)
                {
                    data.AddRange(GetBuffer(Encoding.GetEncoding("big5").GetString(new byte[] { (byte)i, (byte)k })));
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// Codes 0 through 126 are exported in order, so the block for code c starts at c times the
        /// block size.
        /// </summary>
        public byte[] GetAsciiBuffer()
        {
            List<byte> data = new List<byte>();
            string testChar;

            for (int i = 0; i < 127; i++)
            {
                testChar = FontUtil.GetAscii(Convert.ToByte(i));
                data.AddRange(GetBuffer(testChar));
            }
            return data.ToArray();
        }

        /// <summary>
        /// Adds one block per UTF-16 char in order. Each call passes a single char, which matches
        /// GetBuffer drawing only the first one.
        /// </summary>
        public byte[] GetUserBuffer(string str)
        {
            List<byte> data = new List<byte>();
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                data.AddRange(GetBuffer(c.ToString()));
            }
            return data.ToArray();
        }



        public static String GetGB2312CH(byte areaCode, byte bitCode)
        {
            byte[] bytes = { areaCode, bitCode };
            return Encoding.GetEncoding("gb2312").GetString(bytes);

        }

        public static String GetAscii(byte code)
        {
            byte[] bytes = { code };
            return Encoding.ASCII.GetString(bytes);

        }

        /// <summary>
        /// Copies the first Marshal.SizeOf(type) bytes into a temporary unmanaged buffer and
        /// marshals a new instance of type from them. Returns null when bytes is too short and
        /// ignores any extra bytes.
        /// </summary>
        public static object BytesToStuct(byte[] bytes, Type type)
        {

            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }

            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.Copy(bytes, 0, structPtr, size);

            object obj = Marshal.PtrToStructure(structPtr, type);

            Marshal.FreeHGlobal(structPtr);

            return obj;
        }


        /// <summary>
        /// The inverse of BytesToStuct: marshals the structure into an unmanaged buffer of its
        /// marshalled size and copies that buffer out as bytes.
        /// </summary>
        public static byte[] StructToBytes(object structObj)
        {

            int size = Marshal.SizeOf(structObj);

            byte[] bytes = new byte[size];

            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.StructureToPtr(structObj, structPtr, false);

            Marshal.Copy(structPtr, bytes, 0, size);

            Marshal.FreeHGlobal(structPtr);

            return bytes;
        }


        /// <summary>
        /// 骚操作转换成字符画
        /// </summary>
        /// <param name="bitmap">原始图片</param>
        /// <param name="rowSize">长度</param>
        /// <param name="colSize">宽度</param>
        /// <param name="type">1数字 2中文 其他是默认字符 </param>
        /// <param name="savePath">保存路径</param>
        public static void GenerateCharArt(Bitmap bitmap, int rowSize, int colSize, int type, string savePath)
        {
            // The static lock makes calls from several threads draw one at a time.
            lock (charArtLock)
            {
                // Cells go onto a fixed 1920×1080 white canvas on a 20-pixel pitch, which leaves
                // room for 96 columns and 54 rows. The first row starts at x=2 and later rows at
                // x=0.
                int startX = 2;
                int startY = 2;

                Bitmap bmp = new Bitmap(1920, 1080);
                Graphics g = Graphics.FromImage(bmp);
                g.Clear(Color.White);
                System.Drawing.Font font = new System.Drawing.Font("Arial", 15.5F, System.Drawing.FontStyle.Regular);
                StringBuilder sb = new StringBuilder();
                // Each ramp is ordered from sparse to dense ink. The default has 18 characters,
                // type 1 has 12 digits and type 2 has 10 CJK characters.
                char[] backCharArray = new char[] { ' ', '.', ',', ':', ';', 'i', '1', 'r', 's', '5', '3', 'A', 'H', '9', '8', '&', '@', '#' };
                if (type == 1)
                {
                    backCharArray = new char[] { ' ', '.', '1', '2', '0', '7', '5', '3', '4', '6', '9', '8' };
                }
                else if (type == 2)
                {
                    backCharArray = new char[] { '丶', '卜', '乙', '日', '瓦', '車', '馬', '龠', '齱', '龖' };
                }

                int height = bitmap.Height;
                int width = bitmap.Width;
                //控制行
                for (int i = 0; i < height / rowSize; i++)
                {
                    int rowTmp = i * rowSize;
                    //控制列
                    for (int j = 0; j < width / colSize; j++)
                    {
                        int colTmp = j * colSize;

                        float grayTmp = 0;

                        for (int k = 0; k < rowSize; k++)
                        {
                            for (int l = 0; l < colSize; l++)
                            {
                                // A pixel read outside the image adds zero brightness, the same as
                                // black.
                                try
                                {
                                    Color pixelColor = bitmap.GetPixel(colTmp + l, rowTmp + k);
                                    grayTmp += pixelColor.GetBrightness();//这是把颜色转换成亮度
                                }
                                catch (ArgumentOutOfRangeException)
                                {
                                    grayTmp += 0;
                                }

                                //亮度范围是0-1，越接近0越暗，越接近1越亮
                            }
                        }
                        //求出亮度的平均值（灰色，亮度也一样）
                        grayTmp = grayTmp / (rowSize * colSize);

                        // Average brightness from 0 to 1 is scaled to an index, and exactly 1 is
                        // clamped to the last slot. The ramp is read from its end, so brighter
                        // blocks get sparser characters. With 18 entries, 0.5 gives index 9 and
                        // character backCharArray[8].
                        int index = (int)(grayTmp * backCharArray.Length);
                        if (index == backCharArray.Length)
                            index--;

                        //获得字符画的字符（），能达到字符画的效果
                        sb.Append(backCharArray[backCharArray.Length - 1 - index]);
                        g.DrawString(backCharArray[backCharArray.Length - 1 - index].ToString(), font, new SolidBrush(Color.Black), startX, startY);
                        startX += 20;
                    }
                    sb.Append("\r\n");

                    startY += 20;
                    startX = 0;
                }
                try
                {
                    // The canvas is saved as a copy to savePath. Exceptions from Save propagate
                    // to the caller unchanged.
                    Bitmap bmp1 = new Bitmap(bmp);
                    bmp1.Save(savePath);
                    bmp1.Dispose();
                    
                }
                catch (Exception)
                {
                    throw;
                }

                bmp.Dispose();
                g.Dispose();
            }
        }
        /// <summary>
        /// Lock object for GenerateCharArt; being static, it covers every caller.
        /// </summary>
        static object charArtLock = new object();//上锁测试
    }
}
