/*
 * Presents a borderless, maximized exam start window with a read-only text box showing a fixed
 * number and an image button. Clicking the button hides this window and hands the exam window a
 * reference to this form before opening it modally. A small button at the top right closes the
 * window.
 */
namespace ZenbeTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Galrilix_ExamForm1 : Form
    {
        private IContainer components = null;
        private Panel panel1;
        private Controls.UserButtonControl closeBut;
        private Panel panel2;
        private Controls.UserButtonControl userButtonControl1;
        private TextBox textBox1;

        public Galrilix_ExamForm1()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hides this window, shows the exam window modally, and disposes of the exam window once
        /// it closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Galrilix_ExamForm2 form = new Galrilix_ExamForm2();
            // Set before ShowDialog because that call blocks until the exam window closes.
            form.form1 = this;
            base.Hide();
            form.Text = this.Text;
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed on close, so it is released here.
            form.Dispose();
        }

        private void Galrilix_ExamForm1_Load(object sender, EventArgs e)
        {
        }

        private void closeBut_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing set to true, then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both panels and the form while controls are added, then resumed
        /// at the end, so the form lays itself out once rather than after every property change.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Galrilix_ExamForm1));
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.textBox1 = new TextBox();
            this.userButtonControl1 = new Controls.UserButtonControl();
            this.closeBut = new Controls.UserButtonControl();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BackColor = Color.FromArgb(225, 244, 255);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(958, 477);

            this.panel1.TabIndex = 1;
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.BackColor = Color.Transparent;
            this.panel2.BackgroundImage = Properties.Resources.loginTrans01;
            this.panel2.BackgroundImageLayout = ImageLayout.Center;
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.userButtonControl1);
            this.panel2.Location = new Point(0, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(958, 366);

            this.panel2.TabIndex = 1;
            this.textBox1.Anchor = AnchorStyles.Top;
            this.textBox1.BackColor = Color.White;
            this.textBox1.BorderStyle = BorderStyle.FixedSingle;
            this.textBox1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.textBox1.Location = new Point(247, 163);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new Size(231, 21);

            this.textBox1.TabIndex = 1;
            this.textBox1.Text = "1000001";
            this.userButtonControl1.Anchor = AnchorStyles.Top;
            this.userButtonControl1.BackColor = Color.Transparent;
            this.userButtonControl1.BackImage1 = Properties.Resources.examLoginBtn01;
            this.userButtonControl1.BackImage2 = Properties.Resources.examLoginBtn02;
            this.userButtonControl1.BackImage3 = Properties.Resources.examLoginBtn03;
            this.userButtonControl1.ButtonText = "";
            this.userButtonControl1.Cursor = Cursors.Hand;
            this.userButtonControl1.ForeColor = Color.Black;
            this.userButtonControl1.Location = new Point(322, 236);
            this.userButtonControl1.Name = "userButtonControl1";
            this.userButtonControl1.Size = new Size(128, 38);

            this.userButtonControl1.TabIndex = 0;
            this.userButtonControl1.Click += new EventHandler(this.button1_Click);
            this.closeBut.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.closeBut.BackColor = Color.Transparent;
            this.closeBut.BackImage1 = Properties.Resources.closeBtn01;
            this.closeBut.BackImage2 = Properties.Resources.closeBtn02;
            this.closeBut.BackImage3 = Properties.Resources.closeBtn03;
            this.closeBut.ButtonText = null;
            this.closeBut.Cursor = Cursors.Hand;
            this.closeBut.Location = new Point(943, 4);
            this.closeBut.Name = "closeBut";
            this.closeBut.Size = new Size(28, 20);

            this.closeBut.TabIndex = 9;
            this.closeBut.Click += new EventHandler(this.closeBut_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.mainWinBg;
            base.ClientSize = new Size(968, 519);
            base.Controls.Add(this.closeBut);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = ((Icon) manager.GetObject("$this.Icon"));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Galrilix_ExamForm1";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考试";
            base.WindowState = FormWindowState.Maximized;
            base.Load += new EventHandler(this.Galrilix_ExamForm1_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
