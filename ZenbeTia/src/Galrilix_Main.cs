/*
 * Shows the main menu window, with three image buttons above a content area. Practice and
 * statistics swap a fresh screen into the content panel. The exam button opens a separate window
 * each time it is clicked, and closing this window ends the application.
 */
namespace ZenbeTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenbeTia.Controls;

    /// <summary>
    /// 主窗口：章节练习、统计分析、模拟考试。关闭主窗口即退出程序（启动画面只是隐藏了）。
    /// </summary>
    public class Galrilix_Main : Form
    {
        private IContainer components = null;
        private Panel panMenu;
        private Panel panContent;
        private UserButtonControl btnPractice;
        private UserButtonControl btnStatistics;
        private UserButtonControl btnExam;

        public Galrilix_Main()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 在内容面板中显示一个界面
        /// </summary>
        private void ShowScreen(UserControl screen)
        {
            // Each switch replaces whatever screen was shown with a new instance, so the previous
            // screen's state isn't kept.
            this.panContent.Controls.Clear();
            screen.Dock = DockStyle.Fill;
            this.panContent.Controls.Add(screen);
        }

        private void btnPractice_Click(object sender, EventArgs e)
        {
            this.ShowScreen(new UC_Tmdetail());
        }

        private void btnStatistics_Click(object sender, EventArgs e)
        {
            this.ShowScreen(new UC_StatisticalAnalysis());
        }

        private void btnExam_Click(object sender, EventArgs e)
        {
            // A new, non-modal window opens on every click, so several can be open at once.
            Galrilix_ExamForm1 form = new Galrilix_ExamForm1();
            form.Show();
        }

        private void Galrilix_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Exit closes all open forms, including any exam windows.
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The hover picture is also used as the pressed picture, so pressing looks the same as
        /// hovering. Buttons sit 8 pixels from the top at the given left offset.
        /// </summary>
        private static UserButtonControl MenuButton(string text, Image image1, Image image2, int left)
        {
            UserButtonControl button = new UserButtonControl();
            button.BackColor = Color.Transparent;
            button.BackImage1 = image1;
            button.BackImage2 = image2;
            button.BackImage3 = image2;
            button.ButtonText = text;
            button.Cursor = Cursors.Hand;
            button.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
            button.ForeColor = Color.Black;
            button.Location = new Point(left, 8);
            button.Size = new Size(120, 40);
            return button;
        }

        /// <summary>
        /// The menu strip is docked to the top and the content panel fills the rest. The content is
        /// added first so the top strip gets its space.
        /// </summary>
        private void InitializeComponent()
        {
            this.panMenu = new Panel();
            this.panContent = new Panel();
            this.btnPractice = MenuButton("章节练习", Properties.Resources.mainMenu01, Properties.Resources.mainMenu04, 10);
            this.btnStatistics = MenuButton("统计分析", Properties.Resources.mainMenu02, Properties.Resources.mainMenu05, 140);
            this.btnExam = MenuButton("模拟考试", Properties.Resources.mainMenu03, Properties.Resources.mainMenu06, 270);
            this.panMenu.SuspendLayout();
            base.SuspendLayout();
            this.btnPractice.Name = "btnPractice";
            this.btnPractice.TabIndex = 0;
            this.btnPractice.Click += new EventHandler(this.btnPractice_Click);
            this.btnStatistics.Name = "btnStatistics";
            this.btnStatistics.TabIndex = 1;
            this.btnStatistics.Click += new EventHandler(this.btnStatistics_Click);
            this.btnExam.Name = "btnExam";
            this.btnExam.TabIndex = 2;
            this.btnExam.Click += new EventHandler(this.btnExam_Click);
            this.panMenu.BackColor = Color.FromArgb(225, 244, 255);
            this.panMenu.Controls.Add(this.btnPractice);
            this.panMenu.Controls.Add(this.btnStatistics);
            this.panMenu.Controls.Add(this.btnExam);
            this.panMenu.Dock = DockStyle.Top;
            this.panMenu.Name = "panMenu";
            this.panMenu.Size = new Size(968, 56);
            this.panContent.BackColor = Color.White;
            this.panContent.Dock = DockStyle.Fill;
            this.panContent.Name = "panContent";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Properties.Resources.mainWinBg;
            base.ClientSize = new Size(968, 554);
            base.Controls.Add(this.panContent);
            base.Controls.Add(this.panMenu);
            base.Name = "Galrilix_Main";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "题库练习";
            base.FormClosed += new FormClosedEventHandler(this.Galrilix_Main_FormClosed);
            this.panMenu.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
