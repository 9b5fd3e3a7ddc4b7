/*
 * Drives a WinForms tool that previews a chosen installed font as rendered images and writes a
 * bitmap font file. The user's font, pixel size, bold, encoding and range choices are read on the
 * UI thread into fields. A BackgroundWorker then runs GenerateFont, which asks FontUtil for the
 * glyph bytes and saves a header, an optional character index and those bytes. InitParameter must
 * fill the combo boxes before either button is used, because their list positions become the
 * numbers stored in the header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Text;


namespace FontTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilt from the current settings on each preview or generate click; the background job
        /// uses the instance made by the last generate click.
        /// </summary>
        FontUtil fontUtil;
        /// <summary>
        /// Header whose encode, height and type are filled on the UI thread in btn_Generate_Click;
        /// GenerateFont adds indexLen and size before serializing it.
        /// </summary>
        FontInfo fontInfo;
        bool isAllChar = true;
        /// <summary>
        /// Snapshot of the text box taken before the worker starts, so the worker thread never
        /// reads the control.
        /// </summary>
        string userStr = string.Empty;
        public MainForm()
        {
            InitializeComponent();
            

        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            InitParameter();

            string fontPath = Environment.GetEnvironmentVariable("windir") + "\\Fonts";
            // Reads the whole font file; File.ReadAllBytes throws if it is absent, and the
            // exception leaves the Load handler.
            GetFont(File.ReadAllBytes(fontPath + "\\simsun.ttc"));
        }

        /// <summary>
        /// Loads a font file image into a private collection and returns the name of its first
        /// family; the pinned handle is freed only after the collection is disposed, so the memory
        /// stays fixed while it may still be read.
        /// </summary>
        public static string GetFont(byte[] buffer)
        {
            PrivateFontCollection pfc = new PrivateFontCollection();
            // 固定数组, 字体集合用完前不让 GC 移动它
            System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(buffer, System.Runtime.InteropServices.GCHandleType.Pinned);
            IntPtr ptrData =
            System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(buffer, 0);
            pfc.AddMemoryFont(ptrData, buffer.Length);
            Font tempFont = new Font(pfc.Families[0], 10);
            string name = tempFont.FontFamily.Name;
            tempFont.Dispose();
            pfc.Dispose();
            handle.Free();
            return name;
        }


        /// <summary>
        /// 初始化参数控件参数
        /// </summary>
        private void InitParameter()
        {
            //字体名称
            InstalledFontCollection ifp = new InstalledFontCollection();
            FontFamily[] ffs = ifp.Families;
            ArrayList fontArray = new ArrayList();
            for (int i = 0, maxLen = ffs.Length; i < maxLen; i++)
            {
                string fontName = ffs[i].Name;

                fontArray.Add(fontName);

            }
            cmb_Font.Items.AddRange(fontArray.ToArray());
            cmb_Font.SelectedItem = "宋体";

            // The order of these three items matters: GenerateFont compares the stored list
            // position with the EncodType values, so each position must equal its enum value.
            cmb_encodType.Items.Add(EncodType.ASCII);
            cmb_encodType.Items.Add(EncodType.GB2312);
            cmb_encodType.Items.Add(EncodType.BIG5);
            cmb_encodType.SelectedItem = EncodType.GB2312;

            // 编码范围
            cmb_CharType.Items.Add(CharRange.ALL_CHAR);
            cmb_CharType.Items.Add(CharRange.UESR_CHAR);
            cmb_CharType.SelectedItem = CharRange.ALL_CHAR;
        }

        /// <summary>
        /// 刷新字体
        /// </summary>
        private void btn_Show_Click(object sender, EventArgs e)
        {
            FontStyle style = FontStyle.Regular;
            if (cb_Bold.Checked)
            {
                style = FontStyle.Bold;
            }
            // GraphicsUnit.Pixel makes the numeric box a pixel height, the same number later
            // stored as fontInfo.height; bold is the only style applied.
            Font font = new Font(cmb_Font.Text, (float)nud_FontSize.Value, style, GraphicsUnit.Pixel);

            //显示
            lattictFontShow1.RefreshFont(txb_testStr.Text, font);
            fontUtil = new FontUtil(font);

            pic_font.BackgroundImage = fontUtil.GetBitMap(txb_testStr.Text);
            pic_ShowText.BackgroundImage = fontUtil.GetPointImage(fontUtil.GetStrImage(txb_testStr.Text, font));

        }

        // 生成字符库
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            // 上一次生成还在进行
            if (bg_Generate.IsBusy)
                return;
            // Built the same way as the preview font, so the generated data matches what was
            // previewed.
            FontStyle style = FontStyle.Regular;
            if (cb_Bold.Checked)
            {
                style = FontStyle.Bold;
            }

            Font font = new Font(cmb_Font.Text, (float)nud_FontSize.Value, style, GraphicsUnit.Pixel);
            fontUtil = new FontUtil(font);

            // 获取配置参数
            userStr = txb_testStr.Text;
            // The list position is stored as the encoding byte, e.g. selecting the second item
            // (GB2312) stores 1; cb_alias below likewise stores 1 or 0.
            fontInfo.encode = Convert.ToByte(cmb_encodType.SelectedIndex);
            fontInfo.height = Convert.ToUInt16(nud_FontSize.Value);
            fontInfo.type = Convert.ToByte(cb_alias.Checked ? 1 : 0);

            // True only when the selected position equals the integer value of ALL_CHAR.
            isAllChar = cmb_CharType.SelectedIndex == (int)CharRange.ALL_CHAR;

            // The worker reads the fields set above; the IsBusy check at the top keeps a second
            // click from changing them mid-run.
            bg_Generate.RunWorkerAsync();

        }

        private void button1_Click(object sender, EventArgs e)
        {
            Console.WriteLine("123");
        }

        private void bg_Generate_DoWork(object sender, DoWorkEventArgs e)
        {
            GenerateFont();
        }

        private void bg_Generate_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread; an exception thrown inside GenerateFont arrives here as e.Error
        /// and is shown instead of the completion message.
        /// </summary>
        private void bg_Generate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Console.WriteLine("执行结束");
            MessageBox.Show(e.Error == null ? "完成" : e.Error.Message);
        }

        /// <summary>
        /// 生成字体集
        /// </summary>
        private void GenerateFont()
        {
            // Output layout: the FontInfo header, then in user-string mode the string's bytes in
            // the system default encoding, then the glyph buffer.
            List<byte> allList = new List<byte>();
            byte[] contBuffer = null;

            if (isAllChar)
            {
                switch (fontInfo.encode)
                {
                    case (byte)EncodType.ASCII:
                        contBuffer = fontUtil.GetAsciiBuffer();
                        break;
                    case (byte)EncodType.GB2312:
                        contBuffer = fontUtil.GetGb2312Buffer();
                        break;
                    case (byte)EncodType.BIG5:
                        contBuffer = fontUtil.GetBig5Buffer();
                        break;

                }
                // indexLen 0 matches the absence of an index section between header and glyphs.
                fontInfo.indexLen = 0;
            }
            else
            {
                contBuffer = fontUtil.GetUserBuffer(userStr);
                // Counts encoded bytes, not characters, so it matches the index bytes written
                // below; e.g. the string "AB" gives 2.
                fontInfo.indexLen = Convert.ToUInt16(Encoding.Default.GetBytes(userStr).Length);
            }

            fontInfo.size = Convert.ToUInt32(contBuffer.Length);

            allList.AddRange(FontUtil.StructToBytes(fontInfo));

            if (!isAllChar)
                allList.AddRange(Encoding.Default.GetBytes(userStr));

            allList.AddRange(contBuffer);

            // Written to 123.zk in the process's current directory, replacing any earlier file.
            File.WriteAllBytes("123.zk", allList.ToArray());

        }

        #region 不关注
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }


        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion





    }
}
