namespace ElneVel
{
    partial class FrmPWDBack
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.p1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnNext1 = new DevComponents.DotNetBar.ButtonX();
            this.txtUserName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.p2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtAnswer = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.btnPre1 = new DevComponents.DotNetBar.ButtonX();
            this.btnNext2 = new DevComponents.DotNetBar.ButtonX();
            this.txtAsk = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.p3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtNewPwd2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtNewPwd1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSave = new DevComponents.DotNetBar.ButtonX();
            this.btnPre2 = new DevComponents.DotNetBar.ButtonX();
            this.txtRealName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.p1.SuspendLayout();
            this.p2.SuspendLayout();
            this.p3.SuspendLayout();
            this.SuspendLayout();
            // 
            // p1
            // 
            this.p1.CanvasColor = System.Drawing.SystemColors.Control;
            this.p1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.p1.Controls.Add(this.btnCancel);
            this.p1.Controls.Add(this.btnNext1);
            this.p1.Controls.Add(this.txtUserName);
            this.p1.Controls.Add(this.labelX1);
            this.p1.Location = new System.Drawing.Point(4, 4);
            this.p1.Name = "p1";
            this.p1.Size = new System.Drawing.Size(266, 81);
            this.p1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.p1.Style.BackColorGradientAngle = 90;
            this.p1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.p1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p1.Style.BorderBottomWidth = 1;
            this.p1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.p1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p1.Style.BorderLeftWidth = 1;
            this.p1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p1.Style.BorderRightWidth = 1;
            this.p1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p1.Style.BorderTopWidth = 1;
            this.p1.Style.CornerDiameter = 4;
            this.p1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.p1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.p1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.p1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.p1.TabIndex = 0;
            this.p1.Text = "找回密码第一步";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.Location = new System.Drawing.Point(99, 31);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "取 消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNext1
            // 
            this.btnNext1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext1.Location = new System.Drawing.Point(180, 31);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(75, 23);
            this.btnNext1.TabIndex = 1;
            this.btnNext1.Text = "下一步";
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            // 
            // txtUserName
            // 
            this.txtUserName.Border.Class = "TextBoxBorder";
            this.txtUserName.Location = new System.Drawing.Point(42, 4);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(201, 21);
            this.txtUserName.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(3, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(47, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "账户：";
            // 
            // p2
            // 
            this.p2.CanvasColor = System.Drawing.SystemColors.Control;
            this.p2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.p2.Controls.Add(this.txtAnswer);
            this.p2.Controls.Add(this.labelX4);
            this.p2.Controls.Add(this.btnPre1);
            this.p2.Controls.Add(this.btnNext2);
            this.p2.Controls.Add(this.txtAsk);
            this.p2.Controls.Add(this.labelX2);
            this.p2.Location = new System.Drawing.Point(3, 91);
            this.p2.Name = "p2";
            this.p2.Size = new System.Drawing.Size(266, 144);
            this.p2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.p2.Style.BackColorGradientAngle = 90;
            this.p2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.p2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p2.Style.BorderBottomWidth = 1;
            this.p2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.p2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p2.Style.BorderLeftWidth = 1;
            this.p2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p2.Style.BorderRightWidth = 1;
            this.p2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p2.Style.BorderTopWidth = 1;
            this.p2.Style.CornerDiameter = 4;
            this.p2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.p2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.p2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.p2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.p2.TabIndex = 1;
            this.p2.Text = "找回密码第二步";
            // 
            // txtAnswer
            // 
            this.txtAnswer.Border.Class = "TextBoxBorder";
            this.txtAnswer.Location = new System.Drawing.Point(71, 48);
            this.txtAnswer.Multiline = true;
            this.txtAnswer.Name = "txtAnswer";
            this.txtAnswer.Size = new System.Drawing.Size(172, 43);
            this.txtAnswer.TabIndex = 4;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(3, 48);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(71, 23);
            this.labelX4.TabIndex = 3;
            this.labelX4.Text = "问题答案：";
            // 
            // btnPre1
            // 
            this.btnPre1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPre1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPre1.Location = new System.Drawing.Point(101, 94);
            this.btnPre1.Name = "btnPre1";
            this.btnPre1.Size = new System.Drawing.Size(75, 23);
            this.btnPre1.TabIndex = 4;
            this.btnPre1.Text = "上一步";
            this.btnPre1.Click += new System.EventHandler(this.btnPre1_Click);
            // 
            // btnNext2
            // 
            this.btnNext2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNext2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnNext2.Location = new System.Drawing.Point(182, 94);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(75, 23);
            this.btnNext2.TabIndex = 3;
            this.btnNext2.Text = "下一步";
            this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
            // 
            // txtAsk
            // 
            this.txtAsk.Border.Class = "TextBoxBorder";
            this.txtAsk.Location = new System.Drawing.Point(71, 4);
            this.txtAsk.Multiline = true;
            this.txtAsk.Name = "txtAsk";
            this.txtAsk.Size = new System.Drawing.Size(172, 43);
            this.txtAsk.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(3, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(71, 23);
            this.labelX2.TabIndex = 0;
            this.labelX2.Text = "密码问题：";
            // 
            // p3
            // 
            this.p3.CanvasColor = System.Drawing.SystemColors.Control;
            this.p3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.p3.Controls.Add(this.txtNewPwd2);
            this.p3.Controls.Add(this.txtNewPwd1);
            this.p3.Controls.Add(this.btnSave);
            this.p3.Controls.Add(this.btnPre2);
            this.p3.Controls.Add(this.txtRealName);
            this.p3.Controls.Add(this.labelX6);
            this.p3.Controls.Add(this.labelX5);
            this.p3.Controls.Add(this.labelX3);
            this.p3.Location = new System.Drawing.Point(0, 238);
            this.p3.Name = "p3";
            this.p3.Size = new System.Drawing.Size(266, 133);
            this.p3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.p3.Style.BackColorGradientAngle = 90;
            this.p3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.p3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p3.Style.BorderBottomWidth = 1;
            this.p3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.p3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p3.Style.BorderLeftWidth = 1;
            this.p3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p3.Style.BorderRightWidth = 1;
            this.p3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.p3.Style.BorderTopWidth = 1;
            this.p3.Style.CornerDiameter = 4;
            this.p3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.p3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.p3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.p3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.p3.TabIndex = 2;
            this.p3.Text = "找回密码第三步";
            // 
            // txtNewPwd2
            // 
            this.txtNewPwd2.Border.Class = "TextBoxBorder";
            this.txtNewPwd2.Location = new System.Drawing.Point(71, 58);
            this.txtNewPwd2.Name = "txtNewPwd2";
            this.txtNewPwd2.PasswordChar = '*';
            this.txtNewPwd2.Size = new System.Drawing.Size(172, 21);
            this.txtNewPwd2.TabIndex = 3;
            // 
            // txtNewPwd1
            // 
            this.txtNewPwd1.Border.Class = "TextBoxBorder";
            this.txtNewPwd1.Location = new System.Drawing.Point(71, 31);
            this.txtNewPwd1.Name = "txtNewPwd1";
            this.txtNewPwd1.PasswordChar = '*';
            this.txtNewPwd1.Size = new System.Drawing.Size(172, 21);
            this.txtNewPwd1.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSave.Location = new System.Drawing.Point(182, 84);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 5;
            this.btnSave.Text = "设置密码";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnPre2
            // 
            this.btnPre2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPre2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPre2.Location = new System.Drawing.Point(101, 84);
            this.btnPre2.Name = "btnPre2";
            this.btnPre2.Size = new System.Drawing.Size(75, 23);
            this.btnPre2.TabIndex = 6;
            this.btnPre2.Text = "上一步";
            this.btnPre2.Click += new System.EventHandler(this.btnPre2_Click);
            // 
            // txtRealName
            // 
            this.txtRealName.Border.Class = "TextBoxBorder";
            this.txtRealName.Location = new System.Drawing.Point(71, 4);
            this.txtRealName.Name = "txtRealName";
            this.txtRealName.Size = new System.Drawing.Size(172, 21);
            this.txtRealName.TabIndex = 1;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(9, 60);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(58, 23);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "新重复：";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(8, 31);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 23);
            this.labelX5.TabIndex = 0;
            this.labelX5.Text = "新密码：";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(20, 4);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(45, 23);
            this.labelX3.TabIndex = 0;
            this.labelX3.Text = "姓名：";
            // 
            // FrmPWDBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 375);
            this.Controls.Add(this.p3);
            this.Controls.Add(this.p2);
            this.Controls.Add(this.p1);
            this.Name = "FrmPWDBack";
            this.Text = "密码找回";
            this.p1.ResumeLayout(false);
            this.p2.ResumeLayout(false);
            this.p3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel p1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUserName;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX btnNext1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAsk;
        private DevComponents.DotNetBar.Controls.GroupPanel p2;
        private DevComponents.DotNetBar.ButtonX btnNext2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtAnswer;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.GroupPanel p3;
        private DevComponents.DotNetBar.ButtonX btnPre2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtRealName;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX btnSave;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPwd2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtNewPwd1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnPre1;
    }
}
