/*
 * A user control that previews one character as an LED dot matrix. RefreshFont stores the
 * character and font and forces an immediate repaint. The Paint handler then calls ShowModel,
 * which recomputes the glyph offsets, renders the character, resizes the control to fontSize cells
 * per side and fills each cell light or dark. The offset and rendering logic is the same as in
 * FontUtil. GetFont searches for the largest font size whose measured text height fits a given
 * size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace FontTool
{
    /// <summary>
    /// 点阵字体显示用户控件
    /// </summary>
    public class LattictFontShow : UserControl
    {
        /// <summary>
        /// 字符
        /// </summary>
        private string hz;
        /// <summary>
        /// 字体
        /// </summary>
        private Font font;
        /// <summary>
        /// 偏移位
        /// </summary>
        private int left;
        /// <summary>
        /// Recomputed by GetOffset on every paint. left and top set where the sampling window
        /// starts in the rendered glyph.
        /// </summary>
        private int right;
        private int top;
        private int bottom;
        /// <summary>
        /// 设计器组件容器
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public LattictFontShow() : base()
        { 
            this.InitializeComponent();
            // This private OnPaint(object, PaintEventArgs) is a separate overload attached to the
            // Paint event, not an override of Control.OnPaint.
            this.Paint += new PaintEventHandler(this.OnPaint);
        }

        /// <summary>
        /// 绘画回掉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPaint(object sender, PaintEventArgs e)
        {
            ShowModel(e.Graphics);
        }

        /// <summary>
        /// 刷新文字
        /// </summary>
        /// <param name="hz">文字</param>
        /// <param name="font">字体</param>

        public void RefreshFont(string hz, Font font)
        {
            this.hz = hz;
            this.font = font;

            // Refresh invalidates and repaints at once, so ShowModel has run with the new values
            // when this returns.
            this.Refresh();
        }

        /// <summary>
        /// Paints a placeholder: a black background, then 50×50 dark cells of 4 pixels on a 5-pixel
        /// pitch, a 250-pixel square.
        /// </summary>
        public void Init(Graphics g)
        {
            g.Clear(Color.FromArgb(255, 255, 255));
            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 0, 0));
            g.FillRectangle(brush, ClientRectangle);
            int size = 4;
            int spaceat = 1;
            int fontSize = 50;
            RectangleF ret;
            SolidBrush highBrush = new SolidBrush(Color.FromArgb(156, 224, 239));
            SolidBrush lowBrush = new SolidBrush(Color.FromArgb(73, 80, 40));
            for (int i = 0; i < fontSize; i++)
            {
                for (int j = 0; j < fontSize; j++)
                {
                    ret = new RectangleF(i * size + i * spaceat, j * size + j * spaceat, size, size);
                    g.FillRectangle(lowBrush, ret);
                }
            }
            brush.Dispose();
            highBrush.Dispose();
            lowBrush.Dispose();
        }

        public void ShowModel(Graphics g)
        {
            // Until RefreshFont has supplied both a character and a font, painting leaves the
            // control as it is.
            if (hz == null || font == null)
                return;
            // Offsets depend on the font, and each RefreshFont may bring a new font.
            GetOffset(font);
            Bitmap bmp = GetStrImage(hz, font);

            g.Clear(Color.FromArgb(255, 255, 255));
            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 0, 0));
            g.FillRectangle(brush, ClientRectangle);
            int size = 6;
            int spaceat = 2;
            int fontSize = Convert.ToInt32(font.Size);
            // The control resizes itself to fit the grid: size 16 gives 128×128 pixels.
            this.Width = fontSize * (size + spaceat);
            this.Height = fontSize * (size + spaceat);
            System.Console.WriteLine("图片宽" + bmp.Width.ToString() + "图片高度" + bmp.Height.ToString());
            RectangleF ret;
            SolidBrush highBrush = new SolidBrush(Color.FromArgb(156, 224, 239));
            SolidBrush lowBrush = new SolidBrush(Color.FromArgb(73, 80, 40));
            for (int i = 0; i < fontSize; i++)
            {
                for (int j = 0; j < fontSize; j++)
                {
                    ret = new RectangleF(i * size + i * spaceat, j * size + j * spaceat, size, size);
                    // i is x and j is y; the read is shifted by the offsets, the same way FontUtil
                    // samples glyphs.
                    if (i + left < bmp.Width && j + top < bmp.Height && bmp.GetPixel(i + left, j + top).ToArgb() != Color.Black.ToArgb())
                    {
                        g.FillRectangle(highBrush, ret);
                    }
                    else
                    {
                        g.FillRectangle(lowBrush, ret);
                    }
                }
            }
            bmp.Dispose();
            brush.Dispose();
            highBrush.Dispose();
            lowBrush.Dispose();
        }


        public Bitmap GetStrImage(string hz, Font font)
        {
            // An empty string throws IndexOutOfRangeException here; only the first character is
            // measured and drawn.
            hz = hz[0].ToString();
            Bitmap bitmap = new Bitmap(1, 1);
            Graphics graphics = Graphics.FromImage(bitmap);
            SizeF size = graphics.MeasureString(hz, font);
            graphics.Dispose();
            bitmap.Dispose();
            //根据测量出来字符串的宽和高创建图片
            bitmap = new Bitmap(Convert.ToInt32(size.Width), Convert.ToInt32(size.Height));
            graphics = Graphics.FromImage(bitmap);
            graphics.Clear(Color.Black);
            SolidBrush brush = new SolidBrush(Color.White);
            graphics.DrawString(hz, font, brush, new PointF(0, 0));
            brush.Dispose();
            graphics.Dispose();
            return bitmap;
        }


        public void GetOffset(Font font)
        {
            string hz = "永";
            Bitmap bp = GetStrImage(hz, font);
            //从左往右遇到黑色
            left = 0;
            for (int i = 0; i < bp.Width; i++)
            {
                left++;
                if ( CheckBitmapCol( bp,  i)==true)
                {
                    break;
                }
            }
            //从右往左遇到黑色
            right=0;
            for (int i=bp.Width-1;i>0;i--)
            {
                right++;
                if ( CheckBitmapCol( bp,  i)==true)
                {
                    break;
                }
            }
            //从上到黑
            top = 0;
            for (int i=0;i<bp.Height;i++)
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
                if (CheckBitmapRow(bp,  i) == true)
                {
                    break;
                }
            }
            // As in FontUtil: left becomes half the horizontal margin beyond the font size, and
            // top centres a fontSize-high window on the inked rows using the top and bottom blank
            // counts.
            left=Convert.ToInt32((bp.Width-font.Size) / 2.0f);
            top = Convert.ToInt32( top-1-((top+bottom-2)-(bp.Height-font.Size))/2.0f );
            System.Console.WriteLine("空白宽度" + (bp.Width - font.Size).ToString());
            System.Console.WriteLine("空白高度" + (bp.Height - font.Size).ToString());
            System.Console.WriteLine("GetOffsetleft: "+left.ToString()+"right:"+right.ToString()+"top:"+top.ToString()+"bottom"+bottom.ToString());
            bp.Dispose();
        }

        public static bool CheckBitmapRow(Bitmap src,  int row)
        {           
            for (int i = 0; i < src.Width; i++)
            {
                if (src.GetPixel(i, row).ToArgb() != Color.Black.ToArgb())
                {
                    return true;//遇到了非黑色退出
                }
            }
            return false;

        }
        public static bool CheckBitmapCol(Bitmap src,  int col)
        {
            
                for (int i = 0; i < src.Height; i++)
                {
                    if ( src.GetPixel(col, i).ToArgb() != Color.Black.ToArgb())
                    {
                        return true;//遇到了非黑色退出
                    }
                }
            return false;
        }


        /// <summary>
        /// Raises the size from 0.1 in 0.1 steps until the measured height of P_String exceeds
        /// s.Height. The loop has already added 0.1 past that first too-large size X, so
        /// subtracting 0.2 returns, the last size that fitted. Only Bold is carried over from
        /// oldFont, and s.Width only sizes the scratch bitmap.
        /// </summary>
        public Font GetFont(Size s, string P_String, Font oldFont)
        {
            Bitmap b = new Bitmap(s.Width, s.Height);
            Graphics g = Graphics.FromImage(b);
            float nFontSize = 0.1f; ;//字体大小
            Size realSize;
            do
            {
                Font ft = new Font(oldFont.FontFamily.Name, nFontSize);
                realSize = g.MeasureString(P_String, ft).ToSize();//测量字符串大小
                ft.Dispose();
                nFontSize += 0.1f;
            } while (realSize.Height <= s.Height);
            g.Dispose();
            b.Dispose();
            if (oldFont.Bold)
            {
                //粗体
                return new Font(oldFont.FontFamily.Name, nFontSize - 0.2f, FontStyle.Bold);

            }
            else
            {
                return new Font(oldFont.FontFamily.Name, nFontSize - 0.2f);
            }
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LattictFontShow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LattictFontShow";
            this.Size = new System.Drawing.Size(400, 400);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
