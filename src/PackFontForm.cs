/*
 * Builds a character list in rtb_PackText, packs it with a chosen font through MessageFont, and
 * writes the resulting bytes to a ".ZI" file. On load, fonts from the registry fill cmb_Font, and
 * picking one sets txb_fontPath to that file in the Windows fonts folder. The ASCII, code-page and
 * Unicode-range buttons append characters and then call delRe, which keeps only the first
 * occurrence of each character and moves the caret to the end. Log lines reach rtb_Debug through
 * Invoke with updateLogInfo, so updateLogInfo must be assigned before any UpdateLogInfo call.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FontTool
{
    public partial class PackFontForm : Form
    {
        /// <summary>
        /// Has the same signature as UpdateRtbLog, so Control.Invoke can run that method on the UI
        /// thread.
        /// </summary>
        private delegate void UpdateLogInfoDelegate(string str, Color color);
        private UpdateLogInfoDelegate updateLogInfo;
        /// <summary>
        /// Maps a registry font name, with its last 11 characters cut off, to its file name. Load
        /// fills it, and cmb_Font_SelectedIndexChanged reads it.
        /// </summary>
        private SortedDictionary<string, string> fontKeys;

        private void UpdateRtbLog(string str, Color color)
        {
            // Sets the colour at the current selection before appending, then ends each entry with
            // CRLF.
            rtb_Debug.SelectionColor = color;
            rtb_Debug.AppendText(str + "\r\n");
        }

        public void UpdateLogInfo(string str)
        {
            // Invoke blocks until UpdateRtbLog has run on the thread that owns the form.
            Invoke(updateLogInfo, str, Color.Black);
        }

        public void UpdateLogInfo(string str, Color color)
        {
            Invoke(updateLogInfo, str, color);
        }

        public PackFontForm()
        {
            InitializeComponent();
            // Is set after InitializeComponent. Without it, UpdateLogInfo would pass a null
            // delegate to Invoke.
            updateLogInfo = UpdateRtbLog;
        }

        private void btn_packFont_Click(object sender, EventArgs e)
        {
            // The designer hides and disables this button. The text, cb_Cbb.Checked, the font path
            // and the size go unchanged to MessageFont.
            ATKControl.ResourcesInfoMessage.FontMessage.MessageFont font = new ATKControl.ResourcesInfoMessage.FontMessage.MessageFont(rtb_PackText.Text, cb_Cbb.Checked, txb_fontPath.Text, Convert.ToUInt32( nud_FontSize.Value ));
            Byte[] packFont = font.PackFont().ToArray();
            // The relative name resolves against the current directory, and an existing file is
            // overwritten. For example, the default name gives "测试字库.ZI".
            File.WriteAllBytes(txb_FontName.Text + ".ZI", packFont);
            MessageBox.Show("OK");
        }

        private void btn_pars_Click(object sender, EventArgs e)
        {
            ATKControl.ResourcesInfoMessage.FontMessage.MessageFont font = new ATKControl.ResourcesInfoMessage.FontMessage.MessageFont();
            // Reads a fixed file name from the current directory.
            font.ParsFont("字库.ZI");
            UpdateLogInfo("解析完成");
            UpdateLogInfo("base_line:" + font.FontDesc.base_line.ToString("X"));
            UpdateLogInfo("bitbmp_offset:" + font.FontDesc.bitbmp_offset);
            UpdateLogInfo("bpp:" + font.FontDesc.bpp);
            UpdateLogInfo("line_height:" + font.FontDesc.line_height);
            UpdateLogInfo("num:" + font.FontDesc.num);
            UpdateLogInfo("unicode_max:" + font.FontDesc.unicode_max);
            UpdateLogInfo("unicode_min:" + font.FontDesc.unicode_min);
            UpdateLogInfo("unicode_offset:" + font.FontDesc.unicode_offset);
            // Only the one charDesc read from BitDataBuffer is logged.
            ATKControl.StructModel.charDesc charDesc = (ATKControl.StructModel.charDesc)FontUtil.BytesToStuct(font.BitDataBuffer, typeof(ATKControl.StructModel.charDesc));
            UpdateLogInfo("adv_w:" + charDesc.adv_w);
            UpdateLogInfo("box_h:" + charDesc.box_h);
            UpdateLogInfo("box_w:" + charDesc.box_w);
            UpdateLogInfo("ofs_x:" + charDesc.ofs_x);
            UpdateLogInfo("ofs_y:" + charDesc.ofs_y);
        }

        private void PackFontForm_Load(object sender, EventArgs e)
        {
            fontKeys = ReadFontInformation();
            foreach (KeyValuePair<string, string> item in this.fontKeys)
            {
                cmb_Font.Items.Add(item.Key);
            }
            if (cmb_Font.Items.Count > 0)
            {
                // Picks the last key in sorted order. Setting SelectedIndex raises
                // SelectedIndexChanged, which replaces the default "simkai.ttf" path.
                cmb_Font.SelectedIndex = fontKeys.Count - 1;
            }
            // Only writes encoding names to debug output and changes nothing on the form.
            EncodingInfo[] encodings = Encoding.GetEncodings();
            for (int i = 0; i < encodings.Length; i++)
            {
                Debug.WriteLine(encodings[i].Name);
            }
        }

        private void cmb_Font_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 获得Windows字体目录路径  
            string fontDirectoryPath = System.Environment.GetEnvironmentVariable("windir") + @"\fonts";
            // With DropDownList style, Text is always one of the added keys, so the lookup finds
            // it. The value is a bare file name, because ReadFontInformation drops drive-rooted
            // values. For example, windir "C:\Windows" gives "C:\Windows\fonts\simkai.ttf".
            this.txb_fontPath.Text= fontDirectoryPath + @"\" + this.fontKeys[cmb_Font.Text];
        }

        //读取系统已安装字体信息  
        private SortedDictionary<string, string> ReadFontInformation()
        {
            SortedDictionary<string, string> fontInfo = new SortedDictionary<string, string>();
            Microsoft.Win32.RegistryKey MachineKey = Microsoft.Win32.Registry.LocalMachine;
            // Opens HKLM's font list read-only. Each value name is a display name, and its data is
            // a file name or path.
            Microsoft.Win32.RegistryKey FontKey = MachineKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\" + @"Fonts", false);
            string[] fontNames = FontKey.GetValueNames();
            //过滤掉不是ttf字体文件的字体名称  
            foreach (string item in fontNames)
            {
                // Keeps a value only if it ends in ".TTF" in any case and characters 1–2 are not
                // ":\". A bare name like "simkai.ttf" passes, "C:\x.ttf" does not, and .ttc or
                // .otf entries are skipped.
                string value = FontKey.GetValue(item).ToString();
                //只截取字体key的一部分，去掉(TrueType)标记  
                if (value.Substring(value.Length - 4).ToUpper() == ".TTF"
                    && value.Substring(1, 2).ToUpper() != @":\")
                {
                    // Cuts off 11 characters, the length of " (TrueType)". For example, "SimKai
                    // (TrueType)" becomes "SimKai". A later duplicate key overwrites the earlier
                    // one through the indexer.
                    string key = item.Substring(0, item.Length - 11);
                    fontInfo[key] = value;
                }
            }
            FontKey.Close();
            return fontInfo;
        }

        /// <summary>
        /// 根据字体名称得到字体文件名
        /// </summary>
        /// <param name="fontName">字体名称</param>
        /// <returns>返回字体文件名</returns>
        public string GetFontFileName(string fontName)
        {
            // Opens every file in the fonts folder and returns the name of the first one whose
            // family name matches. Returns "" if none matches.
            string fl = System.Environment.GetEnvironmentVariable("windir") + @"\fonts";
            DirectoryInfo dir = new DirectoryInfo(fl);
            foreach (FileInfo fi in dir.GetFiles())
            {
                if (fi.Exists)
                {
                    if (fontName == getFontName(fi.FullName))
                    {
                        return fi.Name;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// 根据字体文件名得到字体名称
        /// </summary>
        /// <param name="fontfilename">字体文件全名</param>
        /// <returns>返回字体名称</returns>
        private string getFontName(string fontfilename)
        {
            System.Drawing.Text.PrivateFontCollection pfc = new System.Drawing.Text.PrivateFontCollection();
            // Only names ending exactly ".ttf" or ".TTF" are loaded. Any other file leaves
            // Families empty, so the result is "".
            if (fontfilename.EndsWith(".ttf") || fontfilename.EndsWith(".TTF"))
            {
                pfc.AddFontFile(fontfilename);
            }
            if (pfc.Families.Length != 0)
            {
                return pfc.Families[0].Name;
            }
            else
                return "";
        }

        private void btn_SelectPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "字库文件|*.ttf;*.ttc|所有格式|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txb_fontPath.Text = openFileDialog1.FileName;
            }
        }

        private void btn_Ascii_Click(object sender, EventArgs e)
        {
            // For i from 95 down to 1, 127 − i runs from 32 to 126: the 95 printable ASCII
            // characters from space to '~'.
            for (int i = 95; i > 0; i--)
            {
                rtb_PackText.AppendText(Convert.ToChar(127 - i).ToString());
            }
            // Removes any of these that were already in the text.
            delRe();
            rtb_PackText.ScrollToCaret();
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            // Appends 10 000 characters, U+4E20 to U+752F, without removing duplicates.
            for (int i = 20000; i < 30000; i++)
            {
                rtb_PackText.AppendText(Convert.ToChar(i).ToString());
            }
            rtb_PackText.ScrollToCaret();
        }

        private void btn_Clear_Click(object sender, EventArgs e)
        {
            rtb_PackText.Clear();
        }

        private void btn_ClearRepeat_Click(object sender, EventArgs e)
        {
            delRe();
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            // The range is inclusive and both bounds are capped at 65535, so Convert.ToChar never
            // overflows. The defaults 20000–30000 add 10 001 characters. If min is greater than
            // max, nothing is added.
            int min = Convert.ToInt32(nud_min.Value);
            int max = Convert.ToInt32(nud_max.Value);
            for (int i = min; i <= max; i++)
            {
                rtb_PackText.AppendText(Convert.ToChar(i).ToString());
            }
            delRe();
            rtb_PackText.ScrollToCaret();
        }

        private void btn_PackLogoFont_Click(object sender, EventArgs e)
        {
            // Removes duplicates before the extra code points are added. After this point nothing
            // removes duplicates again.
            delRe();
            List<char> listLogo = new List<char>();
            listLogo.AddRange(rtb_PackText.Text.ToCharArray());
            // Holds 57 code points in the U+F001–U+F8A2 range.
            char[] logoArray = new char[] { '\uF001', '\uF008', '\uF00B', '\uF00C', '\uF00D', '\uF011', '\uF013', '\uF015', '\uF019', '\uF01C', '\uF021', '\uF026', '\uF027', '\uF028', '\uF03E', '\uF048', '\uF04B', '\uF04C', '\uF04D', '\uF051', '\uF052', '\uF053', '\uF054', '\uF067', '\uF068', '\uF06E', '\uF070', '\uF071', '\uF074', '\uF077', '\uF078', '\uF079', '\uF07B', '\uF093', '\uF095', '\uF0C4', '\uF0C5', '\uF0C7', '\uF0E7', '\uF0EA', '\uF0F3', '\uF11C', '\uF124', '\uF15B', '\uF1EB', '\uF240', '\uF241', '\uF242', '\uF243', '\uF244', '\uF287', '\uF293', '\uF304', '\uF2ED', '\uF55A', '\uF7C2','\uF8A2' };
            if (cb_LogoFont.Checked)
            {
                listLogo.AddRange(logoArray);
            }
            else
            {
                listLogo.Add('\uF078');
            }
            char[] buffer = listLogo.ToArray();
            // Sorts by UTF-16 code unit value, so the output order follows code point order, not
            // typing order.
            Array.Sort<char>(buffer);
            
            ATKControl.ResourcesInfoMessage.FontMessage.MessageFont fontMessageLogoIOT = new ATKControl.ResourcesInfoMessage.FontMessage.MessageFont(buffer, cb_Cbb.Checked, txb_fontPath.Text, "fontlogo.woff", Convert.ToUInt32(nud_FontSize.Value));
            // cb_Allcache.Checked is passed only to PackFontLogo.
            byte[] packFontLogo = fontMessageLogoIOT.PackFontLogo(cb_Allcache.Checked).ToArray();
            File.WriteAllBytes(txb_FontName.Text + ".ZI", packFontLogo);
            MessageBox.Show("OK");
            return;
        }


        private void btn_selectLogoFontPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "字库文件|*.woff|所有格式|*.*";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.txb_logfontPath.Text = openFileDialog1.FileName;
            }
        }

        private void btn_Gb2312_Click(object sender, EventArgs e)
        {
            List<char> list = GetGb2312Buffer();
            // Adds the GB2312 characters first and the ASCII block after them. delRe then keeps
            // each character at its first position.
            for (int i = 0; i < list.Count; i++)
            {
                rtb_PackText.AppendText(list[i].ToString());
            }
            for (int i = 95; i > 0; i--)
            {
                rtb_PackText.AppendText(Convert.ToChar(127 - i).ToString());
            }
            delRe();
            rtb_PackText.ScrollToCaret();
        }

        private void btn_Big5_Click(object sender, EventArgs e)
        {
            List<char> list = GetBig5Buffer();
            for (int i = 0; i < list.Count; i++)
            {
                rtb_PackText.AppendText(list[i].ToString());
            }
            for (int i = 95; i > 0; i--)
            {
                rtb_PackText.AppendText(Convert.ToChar(127 - i).ToString());
            }
            delRe();
            rtb_PackText.ScrollToCaret();
        }

        private void btn_GBK_Click(object sender, EventArgs e)
        {
            List<char> list = GetGBKBuffer();
            for (int i = 0; i < list.Count; i++)
            {
                rtb_PackText.AppendText(list[i].ToString());
            }
            for (int i = 95; i > 0; i--)
            {
                rtb_PackText.AppendText(Convert.ToChar(127 - i).ToString());
            }
            delRe();
            rtb_PackText.ScrollToCaret();
        }

        private void btn_shift_jis_Click(object sender, EventArgs e)
        {
            List<char> list = GetShift_jis();
            for (int i = 0; i < list.Count; i++)
            {
                rtb_PackText.AppendText(list[i].ToString());
            }
            for (int i = 95; i > 0; i--)
            {
                rtb_PackText.AppendText(Convert.ToChar(127 - i).ToString());
            }
            delRe();
            rtb_PackText.ScrollToCaret();
        }

        /// <summary>
        /// 获取字符集
        /// </summary>
        /// <returns></returns>
        public List<char> GetGb2312Buffer()
        {
            // i from 0 to 93 gives lead bytes 0xA1–0xFE. k from 1 to 94 gives trail bytes
            // 0xA1–0xFE. That makes 8836 pairs, each decoded on its own. A pair the decoder cannot
            // map yields its fallback character, which delRe later reduces to one copy.
            byte head1 = 0xA1;
            byte head2 = 0xA0;

            List<char> list = new List<char>();
            for (int i = 0; i < 94; i++)
            {
                for (int k = 1; k <= 94; k++)
                {
                    list.AddRange(Encoding.GetEncoding("gb2312").GetChars(new byte[] { (byte)(i + head1), (byte)(k + head2) }));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取字符集
        /// </summary>
        /// <returns></returns>
        public List<char> GetGBKBuffer()
        {
            List<char> list = new List<char>();
            // The byte loop stops once i wraps past 0xFE to 0xFF. Lead bytes 0x81–0xFE (126) times
            // trail bytes 0x40–0xFE without 0x7F (190) gives 23 940 pairs, all decoded with the
            // "gb2312" encoding.
            for (byte i = 0x81; i <= 0xfe; i++)
            {
                for (int k = 0x40; k <= 0xfe; k++)
                {
                    if (k == 0x7f) continue;
                    list.AddRange(Encoding.GetEncoding("gb2312").GetChars(new byte[] { i, (byte)(k) }));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取字符集
        /// </summary>
        /// <returns></returns>
        public List<char> GetBig5Buffer()
        {
            List<char> list = new List<char>();
            // Lead bytes 0xA1–0xFE (94) times trail bytes 0x40–0xFE (191) gives 17 954 pairs.
            for (byte i = 0xa1; i <= 0xfe; i++)
            {
                for (int k = 0x40; k <= 0xfe; k++)
                {
                    list.AddRange(Encoding.GetEncoding("big5").GetChars(new byte[] { i, (byte)(k) }));
                }
            }
            return list;
        }

        /// <summary>
        /// 获取字符集
        /// </summary>
        /// <returns></returns>
        public List<char> GetShift_jis()
        {
            List<char> list = new List<char>();
            byte head1 = 0x81;
            byte head2 = 0x40;
            // The first pass pairs leads 0x81–0x9F with trails 0x40–0x7E, which is 31 × 63 pairs.
            for (; head1 <= 0x9f; head1++ )
            {
                for (head2 = 0x40; head2 <= 0x7e; head2++ )
                {
                    list.AddRange(Encoding.GetEncoding("shift_jis").GetChars(new byte[] { head1, head2 }));
                }
            }
            head1 = 0x81;
            head2 = 0x80;
            // head2 is reset to 0x40 only after each inner loop. So lead 0x81 covers trails
            // 0x80–0xFC, and every later lead covers 0x40–0xFC. Pairs already decoded in the first
            // pass are repeated and later removed by delRe.
            for (; head1 <= 0x9f; head1++)
            {
                for (; head2 <= 0xfc; head2++)
                {
                    list.AddRange(Encoding.GetEncoding("shift_jis").GetChars(new byte[] { head1, head2 }));
                }
                head2 = 0x40;
            }
            return list;
        }

        /// <summary>
        /// 删除重复
        /// </summary>
        public void delRe()
        {
            // Keeps the first occurrence of each char, compared ordinally, in its original order.
            // For example, "abca" becomes "abc". Each char is searched for in the growing result,
            // so the time grows with the square of the length.
            string text = rtb_PackText.Text;
            string tm = "";
            for (int i = 0; i < text.Length; i++)
            {
                if (tm.IndexOf(text[i]) < 0)
                {
                    tm += text[i];
                }
            }
            // Replacing Text drops any formatting in the box.
            rtb_PackText.Text = tm;

            // Puts the caret at the end, so ScrollToCaret shows the last characters.
            rtb_PackText.Select(rtb_PackText.TextLength, 0);
            rtb_PackText.ScrollToCaret();
        }
    }
}
