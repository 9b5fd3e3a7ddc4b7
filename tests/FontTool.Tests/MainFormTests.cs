/*
 * Drives the main window and FontUtil with Droid Sans Fallback at 16 pixels and checks the
 * dot-matrix output. That output is 32-byte 16×16 blocks, the preview cells, the GB2312, BIG5 and
 * ASCII block orders, and 123.zk with its 10-byte header. Around the generate click, a Completion
 * is installed as the synchronization context. The test then waits for the completion to be
 * posted, and reads either the file or the message box the completion shows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FontTool.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Pixel units make this the 16-pixel height that the exported header reports.
        /// </summary>
        static readonly Font Droid = new Font("Droid Sans Fallback", 16, FontStyle.Regular, GraphicsUnit.Pixel);

        public MainFormTests()
        {
            Host.Start();
        }

        static MainForm Open()
        {
            MainForm form = new MainForm();
            form.Show();
            Host.Find<ComboBox>(form, "cmb_Font").SelectedItem = "Droid Sans Fallback";
            return form;
        }

        /// <summary>
        /// A block is 16 rows of two bytes, pixel x in bit x % 8 of byte x / 8. In block 1, x = 9,
        /// y = 3 reads bit 1 of byte 32 + 6 + 1 = 39.
        /// </summary>
        static bool Bit(byte[] blocks, int block, int x, int y)
        {
            return (blocks[block * 32 + y * 2 + x / 8] >> (x % 8) & 1) == 1;
        }

        /// <summary>
        /// Stands for the window's message loop: takes the worker's completion, which shows 完成.
        /// </summary>
        class Completion : SynchronizationContext
        {
            public readonly ManualResetEvent Posted = new ManualResetEvent(false);
            SendOrPostCallback callback;
            object state;
            /// <summary>
            /// Keeps the callback instead of running it, so the test thread chooses when the
            /// completion runs; a later Post would replace it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state)
            {
                callback = d;
                this.state = state;
                Posted.Set();
            }

            /// <summary>
            /// Runs the completion and returns the text of the message box it shows, closing it.
            /// </summary>
            public string Shown()
            {
                string text = null;
                // A Windows Forms timer ticks through this thread's message loop. A message box
                // pumps such a loop while it blocks callback below, so a tick can find it and
                // close it.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += delegate
                {
                    // The box is matched by type name, and its text is read from a non-public
                    // field by reflection.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    timer.Stop();
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                };
                timer.Start();
                callback(state);
                return text;
            }
        }

        static Completion Start(MainForm form, EncodType encode, CharRange range, string text)
        {
            Host.Find<ComboBox>(form, "cmb_encodType").SelectedItem = encode;
            Host.Find<ComboBox>(form, "cmb_CharType").SelectedItem = range;
            Host.Find<TextBox>(form, "txb_testStr").Text = text;
            Completion completion = new Completion();
            SynchronizationContext old = SynchronizationContext.Current;
            // The Completion is current only during the click, so anything the click posts to the
            // current context lands in it, and later code sees the old context.
            SynchronizationContext.SetSynchronizationContext(completion);
            Host.Find<Button>(form, "btn_Generate").PerformClick();
            SynchronizationContext.SetSynchronizationContext(old);
            return completion;
        }

        static byte[] Generate(MainForm form, EncodType encode, CharRange range, string text)
        {
            // Deleting first keeps a file left by an earlier run from passing as this export's
            // output.
            File.Delete("123.zk");
            // The completion is awaited but never run, so no message box appears; three minutes
            // bounds a full-range export.
            Assert.True(Start(form, encode, range, text).Posted.WaitOne(TimeSpan.FromMinutes(3)));
            return File.ReadAllBytes("123.zk");
        }

        [Fact]
        public void WindowOpensWithInstalledFontsAndDefaults()
        {
            using (MainForm form = Open())
            {
                Assert.Equal("Droid Sans Fallback", Host.Find<ComboBox>(form, "cmb_Font").Text);
                Assert.Equal(EncodType.GB2312, Host.Find<ComboBox>(form, "cmb_encodType").SelectedItem);
                Assert.Equal(CharRange.ALL_CHAR, Host.Find<ComboBox>(form, "cmb_CharType").SelectedItem);
            }
        }

        [Fact]
        public void PreviewShowsNarrowCharacterOfCjkFont()
        {
            using (MainForm form = Open())
            {
                Host.Find<TextBox>(form, "txb_testStr").Text = "A";
                Host.Find<Button>(form, "btn_Show").PerformClick();
                Assert.NotNull(Host.Find<PictureBox>(form, "pic_font").BackgroundImage);
            }
        }

        // The LED cells of the preview are the bits that the export writes.
        [Fact]
        public void PreviewCellsAreTheExportedBits()
        {
            FontUtil util = new FontUtil(Droid);
            Bitmap preview = util.GetBitMap("A");
            byte[] block = util.GetBuffer("A");
            for (int y = 0; y < 16; y++)
                for (int x = 0; x < 16; x++)
                    Assert.Equal(Bit(block, 0, x, y), preview.GetPixel(x * 8 + 1, y * 8 + 1).ToArgb() == Color.FromArgb(156, 224, 239).ToArgb());

            // The LED model is only drawn into a scratch bitmap; no pixel of it is checked.
            LattictFontShow show = new LattictFontShow();
            show.RefreshFont("A", Droid);
            show.ShowModel(Graphics.FromImage(new Bitmap(200, 200)));
        }

        // A block is the glyph's ink, row by row, leftmost pixel in bit 0.
        [Fact]
        public void ExportBlockHoldsTheDrawnGlyph()
        {
            FontUtil util = new FontUtil(Droid);
            byte[] blocks = util.GetUserBuffer("永A");
            // Two characters give two 32-byte blocks in text order: 永 in block 0, A in block 1.
            Assert.Equal(64, blocks.Length);
            Bitmap glyph = util.GetStrImage("A", Droid);
            var ink = from y in Enumerable.Range(0, glyph.Height) from x in Enumerable.Range(0, glyph.Width)
                      where Host.Ink(glyph, x, y) select new Point(x, y);
            var lit = from y in Enumerable.Range(0, 16) from x in Enumerable.Range(0, 16)
                      where Bit(blocks, 1, x, y) select new Point(x, y);
            // The image and the block may place the ink at different origins. Both point sets are
            // aligned on their leftmost and topmost ink, then must match point for point in row
            // order.
            Point shift = new Point(ink.Min(p => p.X) - lit.Min(p => p.X), ink.Min(p => p.Y) - lit.Min(p => p.Y));
            Assert.Equal(ink, lit.Select(p => new Point(p.X + shift.X, p.Y + shift.Y)));

            // A font set through Font is sampled at its own offsets.
            Font large = new Font("Droid Sans Fallback", 24, FontStyle.Regular, GraphicsUnit.Pixel);
            util.Font = large;
            Assert.Equal(new FontUtil(large).GetBuffer("永"), util.GetBuffer("永"));
        }

        [Fact]
        public void Gb2312BlocksStandAtTheirCodes()
        {
            FontUtil util = new FontUtil(Droid);
            byte[] blocks = util.GetGb2312Buffer();
            // GB2312 lead rows 0xA1 to 0xF7 give 87 rows of 94 cells: 8,178 blocks, or 261,696
            // bytes.
            Assert.Equal(87 * 94 * 32, blocks.Length);
            // 啊 is 0xB0A1, the first cell of row 0xB0, so its block starts at 15 × 94 × 32 =
            // 45,120.
            Assert.Equal(util.GetBuffer("啊"), blocks.Skip((0xB0 - 0xA1) * 94 * 32).Take(32));
        }

        // 123.zk: header, the index only when it names the characters, then a block a character.
        [Fact]
        public void ExportFileHasIndexOnlyForChosenCharacters()
        {
            using (MainForm form = Open())
            {
                byte[] file = Generate(form, EncodType.GB2312, CharRange.UESR_CHAR, "永A国");
                FontInfo info = (FontInfo)FontUtil.BytesToStuct(file, typeof(FontInfo));
                // Chinese Windows' code page, which the zh_CN.GBK stand-in gives Encoding.Default.
                byte[] index = Encoding.GetEncoding("gb2312").GetBytes("永A国");
                // indexLen counts 永A国 in GB2312 as 2 + 1 + 2 = 5 bytes, and size is 3 × 32 = 96,
                // so the file holds 10 + 5 + 96 bytes.
                Assert.Equal(new object[] { (byte)1, (ushort)16, (ushort)index.Length, 96u }, new object[] { info.encode, info.height, info.indexLen, info.size });
                Assert.Equal(10 + index.Length + 96, file.Length);
                Assert.Equal(index, file.Skip(10).Take(index.Length));
                // Blocks follow the index in text order, so the last 32 bytes are 国's.
                Assert.Equal(new FontUtil(Droid).GetBuffer("国"), file.Skip(10 + index.Length + 64));
            }
            using (MainForm form = Open())
            {
                byte[] file = Generate(form, EncodType.BIG5, CharRange.ALL_CHAR, "永");
                FontInfo info = (FontInfo)FontUtil.BytesToStuct(file, typeof(FontInfo));
                // Full BIG5 has no index: 94 lead rows of 191 trail codes, 574,528 bytes of
                // blocks.
                Assert.Equal(new object[] { (byte)2, (ushort)0, 94u * 191 * 32 }, new object[] { info.encode, info.indexLen, info.size });
                Assert.Equal(10 + 94 * 191 * 32, file.Length);
                // 一 opens lead row 0xA4, three rows in: 3 × 191 × 32 = 18,336 bytes after the
                // header.
                Assert.Equal(new FontUtil(Droid).GetBuffer("一"), file.Skip(10 + (0xA4 - 0xA1) * 191 * 32).Take(32));
            }
            // ASCII holds codes 0, 10 and 13, which draw nothing.
            using (MainForm form = Open())
            {
                byte[] file = Generate(form, EncodType.ASCII, CharRange.ALL_CHAR, "永");
                // 127 blocks hold codes 0 to 126, so A (65) starts at 10 + 65 × 32 = 2,090.
                Assert.Equal(10 + 127 * 32, file.Length);
                Assert.Equal(new FontUtil(Droid).GetBuffer("A"), file.Skip(10 + 65 * 32).Take(32));
            }
        }

        // 生成点阵字库文件 runs one export at a time, and an export that fails is not reported as 完成.
        [Fact]
        public void GenerateAgainWhileBusyAndFailedExport()
        {
            // A directory named 123.zk makes writing the export file fail.
            File.Delete("123.zk");
            Directory.CreateDirectory("123.zk");
            try
            {
                using (MainForm form = Open())
                {
                    Completion completion = Start(form, EncodType.ASCII, CharRange.ALL_CHAR, "永");
                    // This click comes before the first export has posted its completion.
                    Host.Find<Button>(form, "btn_Generate").PerformClick();
                    Assert.True(completion.Posted.WaitOne(TimeSpan.FromMinutes(3)));
                    // Running the completion shows the message box, whose text must name 123.zk.
                    Assert.Contains("123.zk", completion.Shown());
                }
            }
            finally
            {
                // Removed even when an assertion fails, so later tests can write 123.zk as a file.
                Directory.Delete("123.zk");
            }
        }
    }
}
