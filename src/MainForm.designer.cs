namespace FontTool
{
    partial class MainForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pic_ShowText = new System.Windows.Forms.PictureBox();
            this.cmb_FontStyle = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.nud_FontSize = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.cmb_Font = new System.Windows.Forms.ComboBox();
            this.btn_Show = new System.Windows.Forms.Button();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txb_testStr = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmb_CharType = new System.Windows.Forms.ComboBox();
            this.cb_alias = new System.Windows.Forms.CheckBox();
            this.cb_Bold = new System.Windows.Forms.CheckBox();
            this.bg_Generate = new System.ComponentModel.BackgroundWorker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pic_font = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmb_encodType = new System.Windows.Forms.ComboBox();
            this.lattictFontShow1 = new FontTool.LattictFontShow();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShowText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FontSize)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_font)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pic_ShowText
            // 
            this.pic_ShowText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pic_ShowText.Location = new System.Drawing.Point(743, 5);
            this.pic_ShowText.Name = "pic_ShowText";
            this.pic_ShowText.Size = new System.Drawing.Size(430, 591);
            this.pic_ShowText.TabIndex = 0;
            this.pic_ShowText.TabStop = false;
            // 
            // cmb_FontStyle
            // 
            this.cmb_FontStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_FontStyle.FormattingEnabled = true;
            this.cmb_FontStyle.Location = new System.Drawing.Point(927, 293);
            this.cmb_FontStyle.Name = "cmb_FontStyle";
            this.cmb_FontStyle.Size = new System.Drawing.Size(84, 20);
            this.cmb_FontStyle.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(868, 295);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "字符格式";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "字体大小";
            // 
            // nud_FontSize
            // 
            this.nud_FontSize.Location = new System.Drawing.Point(79, 16);
            this.nud_FontSize.Maximum = new decimal(new int[] {
            1024,
            0,
            0,
            0});
            this.nud_FontSize.Name = "nud_FontSize";
            this.nud_FontSize.Size = new System.Drawing.Size(85, 21);
            this.nud_FontSize.TabIndex = 3;
            this.nud_FontSize.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "字体";
            // 
            // cmb_Font
            // 
            this.cmb_Font.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Font.FormattingEnabled = true;
            this.cmb_Font.Location = new System.Drawing.Point(79, 47);
            this.cmb_Font.Name = "cmb_Font";
            this.cmb_Font.Size = new System.Drawing.Size(85, 20);
            this.cmb_Font.TabIndex = 1;
            // 
            // btn_Show
            // 
            this.btn_Show.Location = new System.Drawing.Point(448, 568);
            this.btn_Show.Name = "btn_Show";
            this.btn_Show.Size = new System.Drawing.Size(75, 34);
            this.btn_Show.TabIndex = 4;
            this.btn_Show.Text = "预览效果";
            this.btn_Show.UseVisualStyleBackColor = true;
            this.btn_Show.Click += new System.EventHandler(this.btn_Show_Click);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(545, 568);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(148, 34);
            this.btn_Generate.TabIndex = 5;
            this.btn_Generate.Text = "生成点阵字库文件";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(263, 568);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 34);
            this.button1.TabIndex = 6;
            this.button1.Text = "测试";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txb_testStr
            // 
            this.txb_testStr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txb_testStr.Location = new System.Drawing.Point(12, 191);
            this.txb_testStr.Multiline = true;
            this.txb_testStr.Name = "txb_testStr";
            this.txb_testStr.Size = new System.Drawing.Size(229, 371);
            this.txb_testStr.TabIndex = 7;
            this.txb_testStr.Text = "永";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel1.Location = new System.Drawing.Point(1054, 277);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(58, 36);
            this.panel1.TabIndex = 9;
            // 
            // cmb_CharType
            // 
            this.cmb_CharType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_CharType.FormattingEnabled = true;
            this.cmb_CharType.Location = new System.Drawing.Point(79, 111);
            this.cmb_CharType.Name = "cmb_CharType";
            this.cmb_CharType.Size = new System.Drawing.Size(85, 20);
            this.cmb_CharType.TabIndex = 10;
            // 
            // cb_alias
            // 
            this.cb_alias.AutoSize = true;
            this.cb_alias.Location = new System.Drawing.Point(79, 154);
            this.cb_alias.Name = "cb_alias";
            this.cb_alias.Size = new System.Drawing.Size(60, 16);
            this.cb_alias.TabIndex = 11;
            this.cb_alias.Text = "抗锯齿";
            this.cb_alias.UseVisualStyleBackColor = true;
            // 
            // cb_Bold
            // 
            this.cb_Bold.AutoSize = true;
            this.cb_Bold.Location = new System.Drawing.Point(22, 154);
            this.cb_Bold.Name = "cb_Bold";
            this.cb_Bold.Size = new System.Drawing.Size(48, 16);
            this.cb_Bold.TabIndex = 11;
            this.cb_Bold.Text = "加粗";
            this.cb_Bold.UseVisualStyleBackColor = true;
            // 
            // bg_Generate
            // 
            this.bg_Generate.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bg_Generate_DoWork);
            this.bg_Generate.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bg_Generate_ProgressChanged);
            this.bg_Generate.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bg_Generate_RunWorkerCompleted);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(247, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(469, 178);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "预览";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pic_font);
            this.groupBox2.Location = new System.Drawing.Point(247, 191);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(469, 371);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "点阵预览";
            // 
            // pic_font
            // 
            this.pic_font.BackColor = System.Drawing.Color.Black;
            this.pic_font.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_font.Location = new System.Drawing.Point(16, 20);
            this.pic_font.Name = "pic_font";
            this.pic_font.Size = new System.Drawing.Size(430, 345);
            this.pic_font.TabIndex = 0;
            this.pic_font.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 114);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "编码范围";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cmb_Font);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.nud_FontSize);
            this.groupBox3.Controls.Add(this.cmb_encodType);
            this.groupBox3.Controls.Add(this.cb_Bold);
            this.groupBox3.Controls.Add(this.cmb_CharType);
            this.groupBox3.Controls.Add(this.cb_alias);
            this.groupBox3.Location = new System.Drawing.Point(12, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(229, 178);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "配置";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "编码类型";
            // 
            // cmb_encodType
            // 
            this.cmb_encodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_encodType.FormattingEnabled = true;
            this.cmb_encodType.Location = new System.Drawing.Point(79, 78);
            this.cmb_encodType.Name = "cmb_encodType";
            this.cmb_encodType.Size = new System.Drawing.Size(85, 20);
            this.cmb_encodType.TabIndex = 10;
            // 
            // lattictFontShow1
            // 
            this.lattictFontShow1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lattictFontShow1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lattictFontShow1.Location = new System.Drawing.Point(775, 25);
            this.lattictFontShow1.Name = "lattictFontShow1";
            this.lattictFontShow1.Size = new System.Drawing.Size(370, 243);
            this.lattictFontShow1.TabIndex = 8;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(238, 50);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(95, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(163, 78);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(78, 16);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 608);
            this.Controls.Add(this.pic_ShowText);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lattictFontShow1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txb_testStr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmb_FontStyle);
            this.Controls.Add(this.btn_Generate);
            this.Controls.Add(this.btn_Show);
            this.Name = "MainForm";
            this.Text = "字库制作工具";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_ShowText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_FontSize)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_font)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_ShowText;
        private System.Windows.Forms.ComboBox cmb_FontStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown nud_FontSize;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmb_Font;
        private System.Windows.Forms.Button btn_Show;
        private System.Windows.Forms.Button btn_Generate;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txb_testStr;
        private LattictFontShow lattictFontShow1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cmb_CharType;
        private System.Windows.Forms.CheckBox cb_alias;
        private System.Windows.Forms.CheckBox cb_Bold;
        private System.ComponentModel.BackgroundWorker bg_Generate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmb_encodType;
        private System.Windows.Forms.PictureBox pic_font;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
