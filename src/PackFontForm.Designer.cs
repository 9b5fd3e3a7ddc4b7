namespace FontTool
{
    partial class PackFontForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PackFontForm));
            this.btn_packFont = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_FontSize = new System.Windows.Forms.NumericUpDown();
            this.cb_Cbb = new System.Windows.Forms.CheckBox();
            this.rtb_PackText = new System.Windows.Forms.RichTextBox();
            this.btn_pars = new System.Windows.Forms.Button();
            this.rtb_Debug = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txb_fontPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_SelectPath = new System.Windows.Forms.Button();
            this.btn_Ascii = new System.Windows.Forms.Button();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.btn_test = new System.Windows.Forms.Button();
            this.btn_ClearRepeat = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nud_min = new System.Windows.Forms.NumericUpDown();
            this.nud_max = new System.Windows.Forms.NumericUpDown();
            this.btn_add = new System.Windows.Forms.Button();
            this.txb_FontName = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_PackLogoFont = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txb_logfontPath = new System.Windows.Forms.TextBox();
            this.btn_selectLogoFontPath = new System.Windows.Forms.Button();
            this.cb_LogoFont = new System.Windows.Forms.CheckBox();
            this.btn_Gb2312 = new System.Windows.Forms.Button();
            this.btn_GBK = new System.Windows.Forms.Button();
            this.btn_Big5 = new System.Windows.Forms.Button();
            this.btn_shift_jis = new System.Windows.Forms.Button();
            this.cb_Allcache = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmb_Font = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_max)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_packFont
            // 
            this.btn_packFont.Enabled = false;
            this.btn_packFont.Location = new System.Drawing.Point(1090, 227);
            this.btn_packFont.Name = "btn_packFont";
            this.btn_packFont.Size = new System.Drawing.Size(75, 23);
            this.btn_packFont.TabIndex = 0;
            this.btn_packFont.Text = "打包字库";
            this.btn_packFont.UseVisualStyleBackColor = true;
            this.btn_packFont.Visible = false;
            this.btn_packFont.Click += new System.EventHandler(this.btn_packFont_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 391);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "字体大小";
            // 
            // nud_FontSize
            // 
            this.nud_FontSize.Location = new System.Drawing.Point(63, 387);
            this.nud_FontSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.nud_FontSize.Name = "nud_FontSize";
            this.nud_FontSize.Size = new System.Drawing.Size(94, 21);
            this.nud_FontSize.TabIndex = 7;
            this.nud_FontSize.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // cb_Cbb
            // 
            this.cb_Cbb.AutoSize = true;
            this.cb_Cbb.Location = new System.Drawing.Point(9, 534);
            this.cb_Cbb.Name = "cb_Cbb";
            this.cb_Cbb.Size = new System.Drawing.Size(60, 16);
            this.cb_Cbb.TabIndex = 8;
            this.cb_Cbb.Text = "抗锯齿";
            this.cb_Cbb.UseVisualStyleBackColor = true;
            // 
            // rtb_PackText
            // 
            this.rtb_PackText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtb_PackText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_PackText.Location = new System.Drawing.Point(0, 0);
            this.rtb_PackText.Name = "rtb_PackText";
            this.rtb_PackText.Size = new System.Drawing.Size(538, 373);
            this.rtb_PackText.TabIndex = 9;
            this.rtb_PackText.Text = "";
            // 
            // btn_pars
            // 
            this.btn_pars.Location = new System.Drawing.Point(1090, 313);
            this.btn_pars.Name = "btn_pars";
            this.btn_pars.Size = new System.Drawing.Size(75, 23);
            this.btn_pars.TabIndex = 10;
            this.btn_pars.Text = "解析测试";
            this.btn_pars.UseVisualStyleBackColor = true;
            this.btn_pars.Visible = false;
            this.btn_pars.Click += new System.EventHandler(this.btn_pars_Click);
            // 
            // rtb_Debug
            // 
            this.rtb_Debug.Location = new System.Drawing.Point(825, 12);
            this.rtb_Debug.Name = "rtb_Debug";
            this.rtb_Debug.Size = new System.Drawing.Size(367, 378);
            this.rtb_Debug.TabIndex = 9;
            this.rtb_Debug.Text = "星辰电子ABC123";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 391);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "px";
            // 
            // txb_fontPath
            // 
            this.txb_fontPath.Location = new System.Drawing.Point(63, 420);
            this.txb_fontPath.Name = "txb_fontPath";
            this.txb_fontPath.Size = new System.Drawing.Size(241, 21);
            this.txb_fontPath.TabIndex = 12;
            this.txb_fontPath.Text = "simkai.ttf";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 424);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "字库路径";
            // 
            // btn_SelectPath
            // 
            this.btn_SelectPath.Location = new System.Drawing.Point(470, 419);
            this.btn_SelectPath.Name = "btn_SelectPath";
            this.btn_SelectPath.Size = new System.Drawing.Size(75, 23);
            this.btn_SelectPath.TabIndex = 14;
            this.btn_SelectPath.Text = "字库选择";
            this.btn_SelectPath.UseVisualStyleBackColor = true;
            this.btn_SelectPath.Click += new System.EventHandler(this.btn_SelectPath_Click);
            // 
            // btn_Ascii
            // 
            this.btn_Ascii.Location = new System.Drawing.Point(196, 457);
            this.btn_Ascii.Name = "btn_Ascii";
            this.btn_Ascii.Size = new System.Drawing.Size(75, 23);
            this.btn_Ascii.TabIndex = 15;
            this.btn_Ascii.Text = "ascii";
            this.btn_Ascii.UseVisualStyleBackColor = true;
            this.btn_Ascii.Click += new System.EventHandler(this.btn_Ascii_Click);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Location = new System.Drawing.Point(389, 386);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(75, 23);
            this.btn_Clear.TabIndex = 15;
            this.btn_Clear.Text = "清除";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // btn_test
            // 
            this.btn_test.Location = new System.Drawing.Point(1090, 256);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(102, 23);
            this.btn_test.TabIndex = 15;
            this.btn_test.Text = "测试添加一万字";
            this.btn_test.UseVisualStyleBackColor = true;
            this.btn_test.Visible = false;
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // btn_ClearRepeat
            // 
            this.btn_ClearRepeat.Location = new System.Drawing.Point(470, 386);
            this.btn_ClearRepeat.Name = "btn_ClearRepeat";
            this.btn_ClearRepeat.Size = new System.Drawing.Size(75, 23);
            this.btn_ClearRepeat.TabIndex = 15;
            this.btn_ClearRepeat.Text = "删除重复";
            this.btn_ClearRepeat.UseVisualStyleBackColor = true;
            this.btn_ClearRepeat.Click += new System.EventHandler(this.btn_ClearRepeat_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 501);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 12);
            this.label5.TabIndex = 17;
            this.label5.Text = "最小Unicode";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(198, 501);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "最大Unicode";
            // 
            // nud_min
            // 
            this.nud_min.Location = new System.Drawing.Point(102, 497);
            this.nud_min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_min.Name = "nud_min";
            this.nud_min.Size = new System.Drawing.Size(72, 21);
            this.nud_min.TabIndex = 18;
            this.nud_min.Value = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            // 
            // nud_max
            // 
            this.nud_max.Location = new System.Drawing.Point(293, 497);
            this.nud_max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nud_max.Name = "nud_max";
            this.nud_max.Size = new System.Drawing.Size(72, 21);
            this.nud_max.TabIndex = 18;
            this.nud_max.Value = new decimal(new int[] {
            30000,
            0,
            0,
            0});
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(389, 496);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(156, 23);
            this.btn_add.TabIndex = 15;
            this.btn_add.Text = "按Unicode加入字符";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // txb_FontName
            // 
            this.txb_FontName.Location = new System.Drawing.Point(101, 567);
            this.txb_FontName.Name = "txb_FontName";
            this.txb_FontName.Size = new System.Drawing.Size(168, 21);
            this.txb_FontName.TabIndex = 19;
            this.txb_FontName.Text = "测试字库";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 571);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "字库名称";
            // 
            // btn_PackLogoFont
            // 
            this.btn_PackLogoFont.Location = new System.Drawing.Point(470, 566);
            this.btn_PackLogoFont.Name = "btn_PackLogoFont";
            this.btn_PackLogoFont.Size = new System.Drawing.Size(75, 23);
            this.btn_PackLogoFont.TabIndex = 21;
            this.btn_PackLogoFont.Text = "生成字库";
            this.btn_PackLogoFont.UseVisualStyleBackColor = true;
            this.btn_PackLogoFont.Click += new System.EventHandler(this.btn_PackLogoFont_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Enabled = false;
            this.label8.Location = new System.Drawing.Point(801, 452);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 12);
            this.label8.TabIndex = 13;
            this.label8.Text = "图标字库路径";
            // 
            // txb_logfontPath
            // 
            this.txb_logfontPath.Enabled = false;
            this.txb_logfontPath.Location = new System.Drawing.Point(884, 449);
            this.txb_logfontPath.Name = "txb_logfontPath";
            this.txb_logfontPath.Size = new System.Drawing.Size(249, 21);
            this.txb_logfontPath.TabIndex = 12;
            this.txb_logfontPath.Text = "simkai.ttf";
            // 
            // btn_selectLogoFontPath
            // 
            this.btn_selectLogoFontPath.Enabled = false;
            this.btn_selectLogoFontPath.Location = new System.Drawing.Point(1139, 447);
            this.btn_selectLogoFontPath.Name = "btn_selectLogoFontPath";
            this.btn_selectLogoFontPath.Size = new System.Drawing.Size(75, 23);
            this.btn_selectLogoFontPath.TabIndex = 14;
            this.btn_selectLogoFontPath.Text = "字库选择";
            this.btn_selectLogoFontPath.UseVisualStyleBackColor = true;
            this.btn_selectLogoFontPath.Click += new System.EventHandler(this.btn_selectLogoFontPath_Click);
            // 
            // cb_LogoFont
            // 
            this.cb_LogoFont.AutoSize = true;
            this.cb_LogoFont.Location = new System.Drawing.Point(101, 534);
            this.cb_LogoFont.Name = "cb_LogoFont";
            this.cb_LogoFont.Size = new System.Drawing.Size(48, 16);
            this.cb_LogoFont.TabIndex = 22;
            this.cb_LogoFont.Text = "图标";
            this.cb_LogoFont.UseVisualStyleBackColor = true;
            // 
            // btn_Gb2312
            // 
            this.btn_Gb2312.Location = new System.Drawing.Point(6, 457);
            this.btn_Gb2312.Name = "btn_Gb2312";
            this.btn_Gb2312.Size = new System.Drawing.Size(75, 23);
            this.btn_Gb2312.TabIndex = 23;
            this.btn_Gb2312.Text = "GB2312字符";
            this.btn_Gb2312.UseVisualStyleBackColor = true;
            this.btn_Gb2312.Click += new System.EventHandler(this.btn_Gb2312_Click);
            // 
            // btn_GBK
            // 
            this.btn_GBK.Location = new System.Drawing.Point(101, 457);
            this.btn_GBK.Name = "btn_GBK";
            this.btn_GBK.Size = new System.Drawing.Size(75, 23);
            this.btn_GBK.TabIndex = 24;
            this.btn_GBK.Text = "GBK";
            this.btn_GBK.UseVisualStyleBackColor = true;
            this.btn_GBK.Click += new System.EventHandler(this.btn_GBK_Click);
            // 
            // btn_Big5
            // 
            this.btn_Big5.Location = new System.Drawing.Point(291, 457);
            this.btn_Big5.Name = "btn_Big5";
            this.btn_Big5.Size = new System.Drawing.Size(75, 23);
            this.btn_Big5.TabIndex = 25;
            this.btn_Big5.Text = "Big5";
            this.btn_Big5.UseVisualStyleBackColor = true;
            this.btn_Big5.Click += new System.EventHandler(this.btn_Big5_Click);
            // 
            // btn_shift_jis
            // 
            this.btn_shift_jis.Location = new System.Drawing.Point(386, 457);
            this.btn_shift_jis.Name = "btn_shift_jis";
            this.btn_shift_jis.Size = new System.Drawing.Size(75, 23);
            this.btn_shift_jis.TabIndex = 26;
            this.btn_shift_jis.Text = "shift_jis";
            this.btn_shift_jis.UseVisualStyleBackColor = true;
            this.btn_shift_jis.Click += new System.EventHandler(this.btn_shift_jis_Click);
            // 
            // cb_Allcache
            // 
            this.cb_Allcache.AutoSize = true;
            this.cb_Allcache.Location = new System.Drawing.Point(196, 534);
            this.cb_Allcache.Name = "cb_Allcache";
            this.cb_Allcache.Size = new System.Drawing.Size(60, 16);
            this.cb_Allcache.TabIndex = 27;
            this.cb_Allcache.Text = "全缓存";
            this.cb_Allcache.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rtb_PackText);
            this.panel1.Location = new System.Drawing.Point(5, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 375);
            this.panel1.TabIndex = 28;
            // 
            // cmb_Font
            // 
            this.cmb_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Font.DropDownWidth = 300;
            this.cmb_Font.FormattingEnabled = true;
            this.cmb_Font.Location = new System.Drawing.Point(310, 420);
            this.cmb_Font.Name = "cmb_Font";
            this.cmb_Font.Size = new System.Drawing.Size(154, 20);
            this.cmb_Font.TabIndex = 29;
            this.cmb_Font.SelectedIndexChanged += new System.EventHandler(this.cmb_Font_SelectedIndexChanged);
            // 
            // PackFontForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 602);
            this.Controls.Add(this.cmb_Font);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cb_Allcache);
            this.Controls.Add(this.btn_shift_jis);
            this.Controls.Add(this.btn_Big5);
            this.Controls.Add(this.btn_GBK);
            this.Controls.Add(this.btn_Gb2312);
            this.Controls.Add(this.cb_LogoFont);
            this.Controls.Add(this.btn_PackLogoFont);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txb_FontName);
            this.Controls.Add(this.nud_max);
            this.Controls.Add(this.nud_min);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.btn_ClearRepeat);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_test);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.btn_Ascii);
            this.Controls.Add(this.btn_selectLogoFontPath);
            this.Controls.Add(this.btn_SelectPath);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txb_logfontPath);
            this.Controls.Add(this.txb_fontPath);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_pars);
            this.Controls.Add(this.rtb_Debug);
            this.Controls.Add(this.cb_Cbb);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nud_FontSize);
            this.Controls.Add(this.btn_packFont);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PackFontForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "串口屏配套字库工具";
            this.Load += new System.EventHandler(this.PackFontForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nud_FontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_max)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_packFont;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_FontSize;
        private System.Windows.Forms.CheckBox cb_Cbb;
        private System.Windows.Forms.RichTextBox rtb_PackText;
        private System.Windows.Forms.Button btn_pars;
        private System.Windows.Forms.RichTextBox rtb_Debug;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txb_fontPath;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_SelectPath;
        private System.Windows.Forms.Button btn_Ascii;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.Button btn_ClearRepeat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nud_min;
        private System.Windows.Forms.NumericUpDown nud_max;
        private System.Windows.Forms.Button btn_add;
        private System.Windows.Forms.TextBox txb_FontName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_PackLogoFont;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txb_logfontPath;
        private System.Windows.Forms.Button btn_selectLogoFontPath;
        private System.Windows.Forms.CheckBox cb_LogoFont;
        private System.Windows.Forms.Button btn_Gb2312;
        private System.Windows.Forms.Button btn_GBK;
        private System.Windows.Forms.Button btn_Big5;
        private System.Windows.Forms.Button btn_shift_jis;
        private System.Windows.Forms.CheckBox cb_Allcache;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmb_Font;
    }
}
