/*
 * Runs a timed mock exam: the user picks a paper, answers its questions one at a time, and on
 * submit or timeout the answers are scored per question type, saved, and shown in a Results
 * dialog. btnStart_Click loads the questions into the shared PublicProperty.SimulationTest and
 * sizes choices to match it. ShowQuestion rebuilds the option boxes for one row, and SaveChoice
 * reads them back into choices, so every move must save before it shows. Submit scores each type
 * by temporarily putting that type's subset into SimulationTest and AB_QuestionsList.list, then
 * restores both.
 */
namespace ZenbeTia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenbeTia.Controls;
    using ZenbeTia_BEL;
    using ZenbeTia_BLL;

    /// <summary>
    /// 模拟考试：选择试卷，计时答题，交卷或时间到后计分、保存成绩并显示 Results
    /// </summary>
    public class Galrilix_ExamForm2 : Form
    {
        /// <summary>
        /// 登录窗口，考试窗口关闭后重新显示
        /// </summary>
        public Galrilix_ExamForm1 form1;

        /// <summary>
        /// Option letters by position. The letter is both the label prefix and the stored answer
        /// value, and the loops stop at 10 to match this array's length.
        /// </summary>
        private static string[] ans = new string[10] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J" };

        private IContainer components = null;
        private Panel panPaper;
        private Label lblPaper;
        private ComboBox cboPapers;
        private UserButtonControl btnStart;
        private Panel panExam;
        private Label lblTime;
        private Label lblNumber;
        private TextBox txtMaterial;
        private TextBox txtContent;
        private FlowLayoutPanel panOptions;
        private UserButtonControl btnPrev;
        private UserButtonControl btnNext;
        private UserButtonControl btnSubmit;
        private Timer timer1;

        // 当前题号（从0开始）和每道题已选的答案
        private int index = 0;
        /// <summary>
        /// One entry per row of SimulationTest, at the same index. An entry stays null until
        /// SaveChoice runs for that question, and Submit treats null as unanswered "".
        /// </summary>
        private string[] choices;
        /// <summary>
        /// Counts down by one on each one-second timer tick.
        /// </summary>
        private int secondsLeft;
        /// <summary>
        /// Used both for the stored begin time and for the elapsed time computed in Submit.
        /// </summary>
        private DateTime beginTime;

        public Galrilix_ExamForm2()
        {
            this.InitializeComponent();
        }

        private void Galrilix_ExamForm2_Load(object sender, EventArgs e)
        {
            this.cboPapers.DisplayMember = "paper_name";
            this.cboPapers.ValueMember = "paper_id";
            this.cboPapers.DataSource = SelectTestPapers_Questions.selectTestPapers();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (this.cboPapers.SelectedValue == null)
            {
                MessageBox.Show("当前没有试卷!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The paper id and name are stored in shared state before the parameterless queries
            // below run.
            PublicProperty.MoKuai = "mnks";
            PublicProperty.PaperID = Convert.ToInt32(this.cboPapers.SelectedValue);
            AB_Score.TestPaperName = this.cboPapers.Text;
            PublicProperty.SimulationType = SelectTestPapers_Questions.SelectTestPaperTypes();
            PublicProperty.SimulationTest = SelectTestPapers_Questions.SelectTestQuestion();
            // A paper with no questions stops here, before choices is sized or the timer starts.
            if (PublicProperty.SimulationTest == null || PublicProperty.SimulationTest.Rows.Count == 0)
            {
                MessageBox.Show("该试卷没有试题!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.choices = new string[PublicProperty.SimulationTest.Rows.Count];
            this.beginTime = DateTime.Now;
            AB_ExamMark.PaperID = PublicProperty.PaperID.ToString();
            AB_ExamMark.BeginTime = this.beginTime.ToString("yyyy-MM-dd HH:mm:ss");
            AB_ExamMark.TmpTime = SelectTestPapers_Questions.SelectPaperTimer();
            int minutes;
            // If the stored time isn't a number, minutes stays 0, so the first tick takes the
            // count to -1 and submits at once.
            int.TryParse(AB_ExamMark.TmpTime, out minutes);
            this.secondsLeft = minutes * 60;
            this.ShowTime();
            this.panPaper.Visible = false;
            this.panExam.Visible = true;
            this.ShowQuestion(0);
            this.timer1.Start();
        }

        private void ShowTime()
        {
            // For example, 125 seconds shows as 2 minutes 05 seconds.
            this.lblTime.Text = "剩余时间：" + (this.secondsLeft / 60) + "分" + (this.secondsLeft % 60).ToString("00") + "秒";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.secondsLeft--;
            this.ShowTime();
            // 时间到自动交卷
            if (this.secondsLeft <= 0)
            {
                // Submit stops the timer first, so this tick can't fire again while the Results
                // dialog is open.
                this.Submit();
            }
        }

        /// <summary>
        /// 题干或选项列表的文字：有题干显示题干，否则列出选项
        /// </summary>
        private static string QuestionText(DataRow row)
        {
            string content = row["tm_content"].ToString();
            if (content != "")
            {
                return content;
            }
            string text = "";
            // Options are read in order and stop at the first empty one, so a gap hides any later
            // options.
            for (int i = 0; i < 10 && row["tm_select" + i].ToString() != ""; i++)
            {
                text += ans[i] + "." + row["tm_select" + i] + "\r\n";
            }
            return text;
        }

        /// <summary>
        /// 显示第 number 道题（从0开始）
        /// </summary>
        private void ShowQuestion(int number)
        {
            this.index = number;
            DataRow row = PublicProperty.SimulationTest.Rows[number];
            this.lblNumber.Text = "第" + (number + 1) + "/" + PublicProperty.SimulationTest.Rows.Count + "题    本题为：" + row["tm_type"] + "，本题：" + row["tm_mark"] + "分";

            // 材料题：显示材料，本题没有选项时用材料的选项
            DataRow material = null;
            string tmid = row["tm_tmid"].ToString();
            // Only a row with tm_istg "0" and a non-empty tm_tmid looks up a material row; if the
            // lookup finds no row, the material box is hidden.
            if (row["tm_istg"].ToString() == "0" && tmid != "")
            {
                DataTable dt = SelectTestPapers_Questions.SelectZTTheQuestion(Convert.ToInt32(tmid));
                if (dt.Rows.Count > 0)
                {
                    material = dt.Rows[0];
                }
            }
            this.txtMaterial.Visible = material != null;
            this.txtMaterial.Text = material == null ? "" : QuestionText(material);
            this.txtContent.Text = QuestionText(row);

            DataRow options = row;
            bool fromMaterial = false;
            // A question under a material row with no options of its own borrows the material's
            // options. Its labels are then bare letters, since the option texts belong to the
            // material.
            if (material != null && row["tm_select0"].ToString() == "")
            {
                options = material;
                fromMaterial = true;
            }
            string basetx = row["tm_basetx"].ToString();
            string chosen = this.choices[number] ?? "";
            this.panOptions.Controls.Clear();
            // A true/false question stores "1" or "0". Single and multiple choice store letters.
            // Any other type gets no boxes, so SaveChoice records "" for it.
            if (basetx == "判断题")
            {
                this.AddOption(new RadioButton(), "对", "1", chosen);
                this.AddOption(new RadioButton(), "错", "0", chosen);
            }
            else if (basetx == "单选题" || basetx == "多选题")
            {
                for (int i = 0; i < 10 && options["tm_select" + i].ToString() != ""; i++)
                {
                    ButtonBase box = basetx == "单选题" ? (ButtonBase)new RadioButton() : new CheckBox();
                    this.AddOption(box, fromMaterial ? ans[i] : ans[i] + "." + options["tm_select" + i], ans[i], chosen);
                }
            }
            // The buttons are disabled at the ends, and the click handlers also check the bounds.
            this.btnPrev.Enabled = number > 0;
            this.btnNext.Enabled = number < PublicProperty.SimulationTest.Rows.Count - 1;
        }

        private void AddOption(ButtonBase box, string text, string value, string chosen)
        {
            box.Text = text;
            box.Tag = value;
            box.AutoSize = true;
            box.Margin = new Padding(3, 3, 3, 6);
            // A box is checked if the saved string contains its value; with "AC" saved, A and C
            // come back checked.
            if (box is RadioButton)
            {
                ((RadioButton)box).Checked = chosen.Contains(value);
            }
            else
            {
                ((CheckBox)box).Checked = chosen.Contains(value);
            }
            this.panOptions.Controls.Add(box);
        }

        /// <summary>
        /// 保存当前题的选择：选中的值连在一起，没有选择为 ""
        /// </summary>
        private void SaveChoice()
        {
            string chosen = "";
            foreach (Control box in this.panOptions.Controls)
            {
                // Values join in panel order, so checking C and then A still gives "AC".
                if ((box is RadioButton && ((RadioButton)box).Checked) || (box is CheckBox && ((CheckBox)box).Checked))
                {
                    chosen += box.Tag;
                }
            }
            this.choices[this.index] = chosen;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (this.index > 0)
            {
                // Saving must come before ShowQuestion, which clears panOptions and would lose the
                // current selection.
                this.SaveChoice();
                this.ShowQuestion(this.index - 1);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.index < PublicProperty.SimulationTest.Rows.Count - 1)
            {
                this.SaveChoice();
                this.ShowQuestion(this.index + 1);
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            this.Submit();
        }

        /// <summary>
        /// 交卷：按题型计分，错题和未答题存入错题库，保存统计记录和考试成绩，显示结果
        /// </summary>
        private void Submit()
        {
            this.timer1.Stop();
            // The question on screen is saved first, because only moving between questions saves
            // the others.
            this.SaveChoice();
            DataTable all = PublicProperty.SimulationTest;
            List<AB_HaveTheQuestions> answers = new List<AB_HaveTheQuestions>();
            for (int i = 0; i < all.Rows.Count; i++)
            {
                AB_HaveTheQuestions question = new AB_HaveTheQuestions();
                question.Q_ID = Convert.ToInt32(all.Rows[i]["tm_id"]);
                question.Number = i + 1;
                question.Q_Title = all.Rows[i]["tm_content"].ToString();
                question.Q_Answer = all.Rows[i]["tm_answer"].ToString();
                question.Q_HaveAnswer = this.choices[i] ?? "";
                question.Q_BASETX = all.Rows[i]["tm_basetx"].ToString();
                answers.Add(question);
            }

            // 每种题型单独计分：ResultsSimulationTestScore 按 SimulationTest 和 list 的同一下标计分
            PublicProperty.socker = new List<AB_Score>();
            AB_Score total = new AB_Score();
            total.AllQuestionsCount = all.Rows.Count;
            decimal mark = 0;
            foreach (DataRow typeRow in PublicProperty.SimulationType.Rows)
            {
                string type = typeRow["tm_type"].ToString();
                // Clone copies only the columns, and ImportRow fills in this type's rows. The list
                // is filled in the same loop, so row k of typeTable and item k of the list
                // describe the same question.
                DataTable typeTable = all.Clone();
                AB_QuestionsList.list.Clear();
                for (int i = 0; i < all.Rows.Count; i++)
                {
                    if (all.Rows[i]["tm_type"].ToString() == type)
                    {
                        typeTable.ImportRow(all.Rows[i]);
                        AB_QuestionsList.list.Add(answers[i]);
                    }
                }
                // A type with no questions on this paper is skipped, so it adds no entry to
                // socker.
                if (typeTable.Rows.Count == 0)
                {
                    continue;
                }
                PublicProperty.SimulationTest = typeTable;
                AB_Score score = CalculationScore.ResultsSimulationTestScore();
                score.QuesType = type;
                // The per-type ratio is a percentage rounded to 2 places: 3 right of 7 gives 42.86
                // and "42.86%".
                score.CorrectProportion = Math.Round((double)score.TrueQuestionsCount / score.AllQuestionsCount * 100, 2);
                score.CorrectProportions = score.CorrectProportion + "%";
                PublicProperty.socker.Add(score);
                total.TrueQuestionsCount += score.TrueQuestionsCount;
                total.FalseQuestionsCount += score.FalseQuestionsCount;
                total.NullQuestionsCount += score.NullQuestionsCount;
                mark += score.LastScore;
            }
            // The full table and the full answer list are put back after the type loop, in the
            // original order.
            PublicProperty.SimulationTest = all;
            AB_QuestionsList.list.Clear();
            AB_QuestionsList.list.AddRange(answers);

            // Unlike the per-type value, the total ratio stays a fraction: 3 of 7 gives about
            // 0.4286, and 0 questions gives 0.
            total.CorrectProportion = total.AllQuestionsCount == 0 ? 0 : (double)total.TrueQuestionsCount / total.AllQuestionsCount;
            total.Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            InsertScore.InsertMNKSScore(total);
            TimeSpan taken = DateTime.Now - this.beginTime;
            AB_ExamMark.Mark = mark.ToString();
            // Minutes are whole elapsed minutes, not capped at 60: 1 hour 3 minutes 7 seconds
            // gives "63:07".
            AB_ExamMark.ATime = (int)taken.TotalMinutes + ":" + taken.Seconds.ToString("00");
            SelectTestPapers_Questions.InsertMark();

            this.panExam.Visible = false;
            Results results = new Results();
            results.ShowDialog();
            results.Dispose();
            // The form closes only after the modal Results dialog is dismissed, which then raises
            // FormClosed.
            base.Close();
        }

        private void Galrilix_ExamForm2_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.timer1.Stop();
            // The login window is shown again only if the caller set form1.
            if (this.form1 != null)
            {
                this.form1.Show();
            }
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
        /// Builds a 100×32 image button with the normal, hover and pressed pictures and black text.
        /// </summary>
        private static UserButtonControl Button(string name, string text, Image image1, Image image2, Image image3, Point location)
        {
            UserButtonControl button = new UserButtonControl();
            button.BackColor = Color.Transparent;
            button.BackImage1 = image1;
            button.BackImage2 = image2;
            button.BackImage3 = image3;
            button.ButtonText = text;
            button.Cursor = Cursors.Hand;
            button.ForeColor = Color.Black;
            button.Location = location;
            button.Name = name;
            button.Size = new Size(100, 32);
            return button;
        }

        /// <summary>
        /// The exam panel starts hidden under the paper selector. It is added before the top-docked
        /// panPaper, so panPaper takes the top strip and panExam fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panPaper = new Panel();
            this.lblPaper = new Label();
            this.cboPapers = new ComboBox();
            this.btnStart = Button("btnStart", "开始考试", Properties.Resources.startExamBtn01, Properties.Resources.startExamBtn02, Properties.Resources.startExamBtn03, new Point(330, 20));
            this.panExam = new Panel();
            this.lblTime = new Label();
            this.lblNumber = new Label();
            this.txtMaterial = new TextBox();
            this.txtContent = new TextBox();
            this.panOptions = new FlowLayoutPanel();
            this.btnPrev = Button("btnPrev", "上一题", Properties.Resources.upPageBtn01, Properties.Resources.upPageBtn02, Properties.Resources.upPageBtn03, new Point(20, 400));
            this.btnNext = Button("btnNext", "下一题", Properties.Resources.downPageBtn01, Properties.Resources.downPageBtn02, Properties.Resources.downPageBtn03, new Point(140, 400));
            this.btnSubmit = Button("btnSubmit", "交卷", Properties.Resources.setMarkBtn01, Properties.Resources.setMarkBtn02, Properties.Resources.setMarkBtn03, new Point(260, 400));
            this.timer1 = new Timer(this.components);
            this.panPaper.SuspendLayout();
            this.panExam.SuspendLayout();
            base.SuspendLayout();
            this.lblPaper.AutoSize = true;
            this.lblPaper.Location = new Point(20, 28);
            this.lblPaper.Name = "lblPaper";
            this.lblPaper.Text = "选择试卷：";
            this.cboPapers.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPapers.Location = new Point(100, 24);
            this.cboPapers.Name = "cboPapers";
            this.cboPapers.Size = new Size(210, 20);
            this.cboPapers.TabIndex = 0;
            this.btnStart.TabIndex = 1;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.panPaper.Controls.Add(this.lblPaper);
            this.panPaper.Controls.Add(this.cboPapers);
            this.panPaper.Controls.Add(this.btnStart);
            this.panPaper.Dock = DockStyle.Top;
            this.panPaper.Name = "panPaper";
            this.panPaper.Size = new Size(968, 70);
            this.lblTime.AutoSize = true;
            this.lblTime.ForeColor = Color.Red;
            this.lblTime.Location = new Point(20, 10);
            this.lblTime.Name = "lblTime";
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new Point(20, 34);
            this.lblNumber.Name = "lblNumber";
            this.txtMaterial.Location = new Point(20, 58);
            this.txtMaterial.Multiline = true;
            this.txtMaterial.Name = "txtMaterial";
            this.txtMaterial.ReadOnly = true;
            this.txtMaterial.ScrollBars = ScrollBars.Vertical;
            this.txtMaterial.Size = new Size(900, 90);
            this.txtContent.Location = new Point(20, 156);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ReadOnly = true;
            this.txtContent.ScrollBars = ScrollBars.Vertical;
            this.txtContent.Size = new Size(900, 90);
            this.panOptions.FlowDirection = FlowDirection.TopDown;
            this.panOptions.Location = new Point(20, 254);
            this.panOptions.Name = "panOptions";
            this.panOptions.Size = new Size(900, 136);
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            this.panExam.Controls.Add(this.lblTime);
            this.panExam.Controls.Add(this.lblNumber);
            this.panExam.Controls.Add(this.txtMaterial);
            this.panExam.Controls.Add(this.txtContent);
            this.panExam.Controls.Add(this.panOptions);
            this.panExam.Controls.Add(this.btnPrev);
            this.panExam.Controls.Add(this.btnNext);
            this.panExam.Controls.Add(this.btnSubmit);
            this.panExam.Dock = DockStyle.Fill;
            this.panExam.Name = "panExam";
            this.panExam.Visible = false;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(225, 244, 255);
            base.ClientSize = new Size(968, 519);
            base.Controls.Add(this.panExam);
            base.Controls.Add(this.panPaper);
            base.Name = "Galrilix_ExamForm2";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "考试";
            base.Load += new EventHandler(this.Galrilix_ExamForm2_Load);
            base.FormClosed += new FormClosedEventHandler(this.Galrilix_ExamForm2_FormClosed);
            this.panPaper.ResumeLayout(false);
            this.panPaper.PerformLayout();
            this.panExam.ResumeLayout(false);
            this.panExam.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
