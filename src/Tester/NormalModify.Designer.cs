namespace VelnoLin
{
    partial class NormalModify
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
            TextBoxEx.TTextBoxBorderRenderStyle textBoxBorderRenderStyle1 = new TextBoxEx.TTextBoxBorderRenderStyle();
            this.L20 = new System.Windows.Forms.Label();
            this.L60 = new System.Windows.Forms.Label();
            this.L85 = new System.Windows.Forms.Label();
            this.T20 = new TextBoxEx.TxtBoxEx();
            this.T60 = new TextBoxEx.TxtBoxEx();
            this.T85 = new TextBoxEx.TxtBoxEx();
            this.BtnModify = new DevComponents.DotNetBar.ButtonX();
            this.BtnDefault = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // L20
            // 
            this.L20.BackColor = System.Drawing.Color.Transparent;
            this.L20.Location = new System.Drawing.Point(40, 30);
            this.L20.Name = "L20";
            this.L20.Size = new System.Drawing.Size(60, 20);
            this.L20.TabIndex = 0;
            this.L20.Text = "20°";
            this.L20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L60
            // 
            this.L60.BackColor = System.Drawing.Color.Transparent;
            this.L60.Location = new System.Drawing.Point(40, 74);
            this.L60.Name = "L60";
            this.L60.Size = new System.Drawing.Size(60, 20);
            this.L60.TabIndex = 2;
            this.L60.Text = "60°";
            this.L60.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // L85
            // 
            this.L85.BackColor = System.Drawing.Color.Transparent;
            this.L85.Location = new System.Drawing.Point(40, 118);
            this.L85.Name = "L85";
            this.L85.Size = new System.Drawing.Size(60, 20);
            this.L85.TabIndex = 4;
            this.L85.Text = "85°";
            this.L85.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // T20
            // 
            this.T20.AllowReturn = false;
            textBoxBorderRenderStyle1.LineColor = System.Drawing.Color.LightGray;
            textBoxBorderRenderStyle1.LineWidth = 1F;
            this.T20.BorderRenderStyle = textBoxBorderRenderStyle1;
            this.T20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T20.Location = new System.Drawing.Point(120, 26);
            this.T20.Multiline = true;
            this.T20.Name = "T20";
            this.T20.Size = new System.Drawing.Size(150, 28);
            this.T20.TabIndex = 1;
            this.T20.TextMargin = new System.Windows.Forms.Padding(1);
            this.T20.WordWrap = false;
            // 
            // T60
            // 
            this.T60.AllowReturn = false;
            this.T60.BorderRenderStyle = textBoxBorderRenderStyle1;
            this.T60.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T60.Location = new System.Drawing.Point(120, 70);
            this.T60.Multiline = true;
            this.T60.Name = "T60";
            this.T60.Size = new System.Drawing.Size(150, 28);
            this.T60.TabIndex = 3;
            this.T60.TextMargin = new System.Windows.Forms.Padding(1);
            this.T60.WordWrap = false;
            // 
            // T85
            // 
            this.T85.AllowReturn = false;
            this.T85.BorderRenderStyle = textBoxBorderRenderStyle1;
            this.T85.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T85.Location = new System.Drawing.Point(120, 114);
            this.T85.Multiline = true;
            this.T85.Name = "T85";
            this.T85.Size = new System.Drawing.Size(150, 28);
            this.T85.TabIndex = 5;
            this.T85.TextMargin = new System.Windows.Forms.Padding(1);
            this.T85.WordWrap = false;
            // 
            // BtnModify
            // 
            this.BtnModify.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnModify.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnModify.Location = new System.Drawing.Point(40, 166);
            this.BtnModify.Name = "BtnModify";
            this.BtnModify.Size = new System.Drawing.Size(120, 40);
            this.BtnModify.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnModify.TabIndex = 6;
            this.BtnModify.Text = "Modify";
            this.BtnModify.Click += new System.EventHandler(this.BtnModify_Click);
            // 
            // BtnDefault
            // 
            this.BtnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BtnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.BtnDefault.Location = new System.Drawing.Point(200, 166);
            this.BtnDefault.Name = "BtnDefault";
            this.BtnDefault.Size = new System.Drawing.Size(120, 40);
            this.BtnDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.BtnDefault.TabIndex = 7;
            this.BtnDefault.Text = "Default";
            this.BtnDefault.Click += new System.EventHandler(this.BtnDefault_Click);
            // 
            // NormalModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(360, 230);
            this.Controls.Add(this.BtnDefault);
            this.Controls.Add(this.BtnModify);
            this.Controls.Add(this.T85);
            this.Controls.Add(this.T60);
            this.Controls.Add(this.T20);
            this.Controls.Add(this.L85);
            this.Controls.Add(this.L60);
            this.Controls.Add(this.L20);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NormalModify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change cal. value";
            this.Load += new System.EventHandler(this.NormalModify_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label L20;
        private System.Windows.Forms.Label L60;
        private System.Windows.Forms.Label L85;
        private TextBoxEx.TxtBoxEx T20;
        private TextBoxEx.TxtBoxEx T60;
        private TextBoxEx.TxtBoxEx T85;
        private DevComponents.DotNetBar.ButtonX BtnModify;
        private DevComponents.DotNetBar.ButtonX BtnDefault;
    }
}
