/*
 * Packs .ZI fonts through MessageFont at 16 pixels and reads them back byte by byte. The file
 * holds the FontDesc header, the UTF-16 code list and the bitmap offset table, then a five-byte
 * charDesc and a bitmap for each character. AssertGlyph compares each bitmap with the image
 * PackFontTest draws for that character, at one bit a pixel or, anti-aliased, four. Other tests
 * cover the whole-range table, icon codes drawn from the logo font, and the pack window's font
 * list and Shift_JIS button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ATKControl.ResourcesInfoMessage.FontMessage;
using ATKControl.StructModel;
using Xunit;

namespace FontTool.Tests
{
    public class PackFontTests
    {
        static readonly Font Droid = new Font("Droid Sans Fallback", 16, GraphicsUnit.Pixel);
        static readonly Font Awesome = new Font("FontAwesome", 16, GraphicsUnit.Pixel);
        static readonly Font DejaVu = new Font("DejaVu Sans", 16, GraphicsUnit.Pixel);

        public PackFontTests()
        {
            Host.Start();
        }

        /// <summary>
        /// The chars as 生成字库 hands them on: the text, the icon codes, sorted.
        /// </summary>
        static byte[] Pack(string text, bool antiAlias, bool allCache, string fontFile)
        {
            // U+F078 is always added; with text below it, unicode_max becomes 0xF078.
            char[] buffer = (text + "\uF078").ToCharArray();
            Array.Sort(buffer);
            // The logo font path is relative, so fontlogo.woff is read from the working directory.
            return new MessageFont(buffer, antiAlias, Host.FontFile(fontFile), "fontlogo.woff", 16).PackFontLogo(allCache).ToArray();
        }

        static Bitmap Drawn(char c, Font font)
        {
            return new PackFontTest("A", false, font).GetStrImage(c, font);
        }

        static uint Entry(byte[] file, FontDesc desc, int i)
        {
            // Entry i is the uint at bitbmp_offset + 4i: character i's bitmap offset, or 0 where
            // none is packed.
            return BitConverter.ToUInt32(file, (int)desc.bitbmp_offset + 4 * i);
        }

        /// <summary>
        /// The charDesc before offset holds the drawn image's width and the box around its ink, and
        /// the bitmap after it each pixel of that box; returns where the next charDesc starts.
        /// </summary>
        static int AssertGlyph(byte[] file, int offset, Bitmap img, int bpp)
        {
            charDesc desc = (charDesc)FontUtil.BytesToStuct(file.Skip(offset - 5).ToArray(), typeof(charDesc));
            Assert.Equal(img.Width, desc.adv_w);
            // Rows are padded to whole bytes: box_w 7 at bpp 4 needs (28 + 7) / 8 = 4 bytes.
            int rowBytes = (desc.box_w * bpp + 7) / 8;
            for (int y = 0; y < img.Height; y++)
            {
                for (int x = 0; x < img.Width; x++)
                {
                    int bx = x - desc.ofs_x, by = y - desc.ofs_y;
                    if (bx < 0 || by < 0 || bx >= desc.box_w || by >= desc.box_h)
                    {
                        Assert.False(Host.Ink(img, x, y), "ink outside the box at " + x + "," + y);
                        continue;
                    }
                    // Pixel bx sits at bit bx·bpp % 8 of byte bx·bpp / 8. At bpp 4, bx = 3 is the
                    // high nibble of byte 1; at bpp 1, bx = 10 is bit 2 of byte 1.
                    int value = file[offset + by * rowBytes + bx * bpp / 8] >> (bx * bpp % 8) & ((1 << bpp) - 1);
                    // At bpp 4 the stored value is the red channel over 16, 0 to 15; at bpp 1 it
                    // is 1 for any non-black pixel.
                    Assert.Equal(bpp == 1 ? (Host.Ink(img, x, y) ? 1 : 0) : img.GetPixel(x, y).R / 16, value);
                }
            }
            // A non-empty box must be tight, with ink on each of its four edges.
            if (desc.box_w > 0)
            {
                Assert.Contains(Enumerable.Range(0, desc.box_h), y => Host.Ink(img, desc.ofs_x, desc.ofs_y + y));
                Assert.Contains(Enumerable.Range(0, desc.box_h), y => Host.Ink(img, desc.ofs_x + desc.box_w - 1, desc.ofs_y + y));
                Assert.Contains(Enumerable.Range(0, desc.box_w), x => Host.Ink(img, desc.ofs_x + x, desc.ofs_y));
                Assert.Contains(Enumerable.Range(0, desc.box_w), x => Host.Ink(img, desc.ofs_x + x, desc.ofs_y + desc.box_h - 1));
            }
            // Returns the offset of the next bitmap, past its five-byte charDesc; after the last
            // glyph this is the file length + 5.
            return offset + desc.box_h * rowBytes + 5;
        }

        [Fact]
        public void WindowListsRegisteredFontsAndPicksTheLast()
        {
            using (PackFontForm form = new PackFontForm())
            {
                form.Show();
                ComboBox fonts = Host.Find<ComboBox>(form, "cmb_Font");
                Assert.Equal(new object[] { "DejaVu Sans", "Droid Sans Fallback" }, fonts.Items.Cast<object>());
                Assert.Equal("Droid Sans Fallback", fonts.Text);
                string path = Host.Find<TextBox>(form, "txb_fontPath").Text;
                Assert.Equal(Path.Combine(Host.Stubs, "Windows") + @"\fonts\DroidSansFallbackFull.ttf", path);
                Assert.True(File.Exists(path));
            }
        }

        // Shift_JIS rows 0x81–0x9F run their trail bytes up to 0xFC: hiragana and the katakana from ム.
        [Fact]
        public void ShiftJisSetHoldsHiraganaAndKatakana()
        {
            using (PackFontForm form = new PackFontForm())
            {
                form.Show();
                Host.Find<Button>(form, "btn_shift_jis").PerformClick();
                string text = Host.Find<RichTextBox>(form, "rtb_PackText").Text;
                Assert.Contains("あ", text);
                Assert.Contains("ム", text);
            }
        }

        // 生成字库 with 永A 国 in Droid Sans Fallback at 16 px, no 抗锯齿 and no 全缓存, read back.
        [Fact]
        public void PackedFileReadsBackAsItsCharacters()
        {
            File.WriteAllBytes("测试字库.ZI", Pack("永A 国", false, false, "DroidSansFallbackFull.ttf"));
            byte[] file = File.ReadAllBytes("测试字库.ZI");
            FontDesc desc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            // Sorted, the characters are space, A, 国, 永, U+F078. Their UTF-16 codes take 10 bytes
            // at 21, just after the header, so the offset table starts at 31.
            Assert.Equal(new object[] { (byte)1, 5u, (ushort)' ', (ushort)0xF078, (ushort)21, (ushort)17, 21u, 31u },
                new object[] { desc.bpp, desc.num, desc.unicode_min, desc.unicode_max, desc.line_height, desc.base_line, desc.unicode_offset, desc.bitbmp_offset });
            string chars = " A国永\uF078";
            Assert.Equal(chars, Encoding.Unicode.GetString(file, 21, 10));

            // First bitmap: 31 + 5 entries × 4 + its 5-byte charDesc = 56.
            int next = 31 + 5 * 4 + 5;
            for (int i = 0; i < chars.Length; i++)
            {
                Assert.Equal((uint)next, Entry(file, desc, i));
                next = AssertGlyph(file, next, Drawn(chars[i], chars[i] == '\uF078' ? Awesome : Droid), 1);
            }
            // No charDesc follows the last bitmap, so the running offset passes the file end by
            // exactly 5.
            Assert.Equal(file.Length + 5, next);

            MessageFont parsed = new MessageFont();
            parsed.ParsFont("测试字库.ZI");
            Assert.Equal(desc, parsed.FontDesc);
            // BitDataBuffer starts at the first charDesc, offset 51, and runs to the end of the
            // file.
            Assert.Equal(file.Skip((int)Entry(file, desc, 0) - 5), parsed.BitDataBuffer);
        }

        // 抗锯齿: two pixels a byte, left in the low nibble, luminance / 16; odd widths end a row.
        [Fact]
        public void AntiAliasedBitmapsHoldLuminance()
        {
            byte[] file = Pack("IW", true, false, "DejaVuSans.ttf");
            FontDesc desc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            Assert.Equal(4, desc.bpp);
            AssertGlyph(file, (int)Entry(file, desc, 0), Drawn('I', DejaVu), 4);
            AssertGlyph(file, (int)Entry(file, desc, 1), Drawn('W', DejaVu), 4);
        }

        // 全缓存, and PackFont past 1000 characters: an entry for every code, 0 where none is packed.
        [Fact]
        public void WholeRangeTableHasZeroForMissingCodes()
        {
            byte[] file = Pack("AC", false, true, "DejaVuSans.ttf");
            FontDesc desc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            // With 全缓存 the table covers every code from 'A' to 0xF078: 61,496 entries.
            int count = 0xF078 - 'A' + 1;
            Assert.Equal(desc.bitbmp_offset + 4 * count + 5, Entry(file, desc, 0));
            // Entry 1 is B, which was not packed.
            Assert.Equal(0u, Entry(file, desc, 1));
            Assert.NotEqual(0u, Entry(file, desc, 2));
            Assert.NotEqual(0u, Entry(file, desc, count - 1));

            // 1,001 codes two apart span 0x4E00 to 0x4E00 + 2,000, or 2,001 codes.
            string text = new string(Enumerable.Range(0, 1001).Select(i => (char)(0x4E00 + 2 * i)).ToArray());
            file = new MessageFont(text, false, Host.FontFile("DroidSansFallbackFull.ttf"), 16).PackFont().ToArray();
            desc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            // The table length is recovered as (first bitmap − 5 − bitbmp_offset) / 4. Past 1,000
            // characters it spans all 2,001 codes, with 0 for the odd ones; at 1,000 it has one
            // entry per character.
            Assert.Equal(2001u, (Entry(file, desc, 0) - 5 - desc.bitbmp_offset) / 4);
            Assert.Equal(0u, Entry(file, desc, 1));
            file = new MessageFont(text.Substring(0, 1000), false, Host.FontFile("DroidSansFallbackFull.ttf"), 16).PackFont().ToArray();
            desc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            Assert.Equal(1000u, (Entry(file, desc, 0) - 5 - desc.bitbmp_offset) / 4);
        }

        // U+F001 is a ligature in DejaVu Sans and an icon in the logo font: the icon is packed.
        [Fact]
        public void IconCodesAreDrawnFromTheLogoFont()
        {
            byte[] file = Pack("\uF001", false, false, "DejaVuSans.ttf");
            FontDesc desc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            AssertGlyph(file, (int)Entry(file, desc, 0), Drawn('\uF001', Awesome), 1);
            // The icon is the smallest code, so unicode_min is 0xF001 and the span to 0xF078 is
            // 0x77.
            Assert.Equal(0xF078 - 0xF001, desc.unicode_max - desc.unicode_min);
        }
    }
}
