/*
 * Builds .ZI font files from text and font files, and reads a file's header and glyph data back.
 * The text constructors read each font file's bytes, pass them to MainForm.GetFont and size the
 * result in pixels. PackFont and PackFontLogo hand the stored text, anti-alias flag and fonts to
 * PackFontTest and return its bytes. ParsFont needs none of that state, so an object from the
 * parameterless constructor can use it; it fills FontDesc and BitDataBuffer from the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using ATKControl.StructModel;
using FontTool;

namespace ATKControl.ResourcesInfoMessage.FontMessage
{
    /// <summary>
    /// .ZI 字库: 打包 (PackFontTest 的排列) 与解析
    /// </summary>
    public class MessageFont
    {
        public FontDesc FontDesc;
        /// <summary>
        /// 第一个字符的 charDesc 到文件尾
        /// </summary>
        public byte[] BitDataBuffer;

        string text;
        bool antiAlias;
        Font font;
        Font logoFont;

        public MessageFont()
        {
        }

        public MessageFont(string text, bool antiAlias, string fontPath, uint fontSize)
        {
            this.text = text;
            this.antiAlias = antiAlias;
            font = LoadFont(fontPath, fontSize);
        }

        /// <summary>
        /// U+F000 到 U+F8FF 的图标用 logoFontPath 的字体, 其他字符用 fontPath 的
        /// </summary>
        public MessageFont(char[] chars, bool antiAlias, string fontPath, string logoFontPath, uint fontSize)
            : this(new string(chars), antiAlias, fontPath, fontSize)
        {
            logoFont = LoadFont(logoFontPath, fontSize);
        }

        /// <summary>
        /// 读入字体文件, 按其字体名以 fontSize 像素绘制
        /// </summary>
        private static Font LoadFont(string path, uint fontSize)
        {
            return new Font(MainForm.GetFont(File.ReadAllBytes(path)), fontSize, GraphicsUnit.Pixel);
        }

        public List<byte> PackFont()
        {
            return new PackFontTest(text, antiAlias, font).GetPackFontBuffer();
        }

        /// <summary>
        /// Only the char[] constructor sets logoFont.
        /// </summary>
        public List<byte> PackFontLogo(bool allCache)
        {
            return new PackFontTest(text, antiAlias, font, logoFont, allCache).GetPackFontBuffer();
        }

        public void ParsFont(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            FontDesc = (FontDesc)FontUtil.BytesToStuct(file, typeof(FontDesc));
            // 偏移表的第一项是第一个字符位图的位置, 它的 charDesc 就在前面
            int start = Convert.ToInt32(BitConverter.ToUInt32(file, Convert.ToInt32(FontDesc.bitbmp_offset))) - ConvertStruct.getStuctSize(typeof(charDesc));
            BitDataBuffer = new byte[file.Length - start];
            Array.Copy(file, start, BitDataBuffer, 0, BitDataBuffer.Length);
        }
    }
}
