namespace ZenbeTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenbeTia.Controls;
    using ZenbeTia_BLL;

    /// <summary>
    /// 注册：显示机器码，注册码等于 Security.Encrypt(机器码) 时注册成功
    /// </summary>
    public class SecurityForm : Form
    {
        private IContainer components = null;
        private Label lblMachine;
        private TextBox txtMachineCode;
        private Label lblRegCode;
        private TextBox txtRegCode;
        private UserButtonControl btnRegister;
        private UserButtonControl btnCancel;

        public SecurityForm()
        {
            this.InitializeComponent();
        }

        private void SecurityForm_Load(object sender, EventArgs e)
        {
            this.txtMachineCode.Text = Security.GetHardDiskID();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string code = this.txtRegCode.Text.Trim();
            if (code == "" || code != Security.Encrypt(this.txtMachineCode.Text))
            {
                MessageBox.Show("注册码错误，请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Properties.Settings.Default.TUTOR_INFO_IS_REG = "1";
            Properties.Settings.Default.Save();
            MessageBox.Show("注册成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            base.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMachine = new Label();
            this.txtMachineCode = new TextBox();
            this.lblRegCode = new Label();
            this.txtRegCode = new TextBox();
            this.btnRegister = new UserButtonControl();
            this.btnCancel = new UserButtonControl();
            base.SuspendLayout();
            this.lblMachine.AutoSize = true;
            this.lblMachine.BackColor = Color.Transparent;
            this.lblMachine.Location = new Point(30, 40);
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.Text = "机器码：";
            this.txtMachineCode.Location = new Point(110, 36);
            this.txtMachineCode.Name = "txtMachineCode";
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new Size(230, 21);
            this.txtMachineCode.TabIndex = 0;
            this.lblRegCode.AutoSize = true;
            this.lblRegCode.BackColor = Color.Transparent;
            this.lblRegCode.Location = new Point(30, 80);
            this.lblRegCode.Name = "lblRegCode";
            this.lblRegCode.Text = "注册码：";
            this.txtRegCode.Location = new Point(110, 76);
            this.txtRegCode.Name = "txtRegCode";
            this.txtRegCode.Size = new Size(230, 21);
            this.txtRegCode.TabIndex = 1;
            this.btnRegister.BackColor = Color.Transparent;
            this.btnRegister.BackImage1 = Properties.Resources.regretBtn01;
            this.btnRegister.BackImage2 = Properties.Resources.regretBtn02;
            this.btnRegister.BackImage3 = Properties.Resources.regretBtn03;
            this.btnRegister.ButtonText = "注册";
            this.btnRegister.Cursor = Cursors.Hand;
            this.btnRegister.ForeColor = Color.Black;
            this.btnRegister.Location = new Point(110, 120);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(100, 30);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.BackImage1 = Properties.Resources.regcancel01;
            this.btnCancel.BackImage2 = Properties.Resources.regcancel02;
            this.btnCancel.BackImage3 = Properties.Resources.regcancel03;
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.Location = new Point(240, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.regmainWinBg2;
            base.ClientSize = new Size(380, 180);
            base.Controls.Add(this.lblMachine);
            base.Controls.Add(this.txtMachineCode);
            base.Controls.Add(this.lblRegCode);
            base.Controls.Add(this.txtRegCode);
            base.Controls.Add(this.btnRegister);
            base.Controls.Add(this.btnCancel);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "SecurityForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "软件注册";
            base.Load += new EventHandler(this.SecurityForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
