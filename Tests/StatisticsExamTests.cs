/*
 * Checks the statistics screen, registration, a whole exam run and the results window through
 * their private controls and handlers. The exam test follows data from galrilix_exam_regularpaper
 * through answering and submitting. It then checks the results grid, the statistics and mark
 * tables and the wrong-question bank. ModalAnswerer stands in for the user at each modal dialog.
 * Its Inspect hook reads a dialog's controls before the dialog closes.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenbeTia_BEL;
using ZenbeTia_BLL;

namespace ZenbeTia.Tests
{
    /// <summary>Statistics, registration, exam, results.</summary>
    public class StatisticsExamTests : DbTest
    {
        [Fact]
        public void Statistics_ListsEachKindAsPercentAndDeletesOneOrAll()
        {
            // There are two practice records (sa_qid 1) and one exam record (sa_qid 2), with
            // proportions stored as text.
            Exec("insert into galrilix_statisticalanalysis(sa_allquestionscount,sa_truequestionscount,sa_falsequestionscount,sa_correctproportion,sa_datatime,sa_qid,sa_papername) values "
                + "('20','17','3','0.85','2026-12-01 10:00:00','1','自主组卷'),('10','5','5','0.5','2026-12-02 10:00:00','1','自主组卷'),('8','6','2','0.75','2026-12-03 10:00:00','2','试卷一')");
            UC_StatisticalAnalysis statistics = new UC_StatisticalAnalysis();
            Form form = new Form();
            form.Controls.Add(statistics);
            form.Show();
            DataGridView practice = Ui.Field<DataGridView>(statistics, "dgvSTLX");
            DataGridView exams = Ui.Field<DataGridView>(statistics, "dgvMNKS");

            // Practice records come newest first, with 0.5 shown as 50%.
            Assert.Equal(new object[] { "50%", "85%" }, practice.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["sa_CorrectProportion"].Value));
            Assert.Equal("75%", exams.Rows[0].Cells["sa_MCorrectProportion"].Value);
            // The chart is bound to the same table as the practice grid.
            Assert.Same(statistics.dtSTLX, Ui.Field<System.Windows.Forms.DataVisualization.Charting.Chart>(statistics, "chartSTLX").DataSource);

            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                // Selects the second row, the older 85% record, before deleting.
                practice.CurrentCell = practice.Rows[1].Cells[1];
                Ui.Call(statistics, "删除此项ToolStripMenuItem_Click");
                Assert.Equal("2026-12-02 10:00:00", Assert.Single(practice.Rows.Cast<DataGridViewRow>()).Cells["Column1"].Value);
                // Clear all on the exam list empties it. The next delete finds nothing and says
                // so.
                Ui.Call(statistics, "清除全部ToolStripMenuItem_Click");
                Assert.Equal(0, exams.RowCount);
                Ui.Call(statistics, "删除此项ToolStripMenuItem1_Click");
                Assert.Equal(new[] { "MessageBoxForm:删除成功！", "MessageBoxForm:清除成功！", "MessageBoxForm:当前没有数据可删除！" }, answerer.Seen);
            }
            // The practice grid keeps its one remaining record.
            Assert.Equal(1, practice.RowCount);
            form.Dispose();
        }

        [Fact]
        public void Registration_ShowsTheMachineCodeAndRefusesAWrongOrEmptyCode()
        {
            SecurityForm security = new SecurityForm();
            security.Show();
            TextBox code = Ui.Field<TextBox>(security, "txtRegCode");
            // The machine code box shows the same code GetHardDiskID returns.
            Assert.Equal(Security.GetHardDiskID(), Ui.Field<TextBox>(security, "txtMachineCode").Text);

            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                code.Text = "0123456789ABCDEF";
                Ui.Call(security, "btnRegister_Click");
                code.Text = "";
                Ui.Call(security, "btnRegister_Click");
                // A wrong code and an empty one get the same error.
                Assert.Equal(new[] { "MessageBoxForm:注册码错误，请重新输入!", "MessageBoxForm:注册码错误，请重新输入!" }, answerer.Seen);
            }
            Assert.Equal("0", Properties.Settings.Default.TUTOR_INFO_IS_REG);
            // The setting stays unregistered and the form stays open.
            Assert.True(security.Visible);
            security.Dispose();
        }

        private static void Choose(Galrilix_ExamForm2 exam, params string[] values)
        {
            // Checks each option whose Tag is among the values and unchecks the rest.
            // Single-answer types use radio buttons and multi-answer types use check boxes.
            foreach (ButtonBase box in Ui.Field<FlowLayoutPanel>(exam, "panOptions").Controls)
            {
                bool chosen = values.Contains((string)box.Tag);
                if (box is RadioButton) ((RadioButton)box).Checked = chosen; else ((CheckBox)box).Checked = chosen;
            }
        }

        [Fact]
        public void Exam_AnsweredAndSubmitted_ScoresByTypeStoresTheMarkAndShowsResults()
        {
            Exec("insert into galrilix_exam_paperinfo(paper_name,paper_time) values ('试卷一','30'),('试卷二','10')");
            // Paper 1 holds a 单选题 worth 2 and a material stem with tm_tmid 7. It also holds a 单选题
            // under that material with no options of its own, a 多选题 worth 3 and a 判断题 worth 1.
            PaperQuestion(1, 1, "单选题", "B", 2);
            PaperQuestion(1, 2, "单选题", "", 0, istg: "1", tmid: "7", select0: "x");
            PaperQuestion(1, 3, "单选题", "C", 2, istg: "0", tmid: "7", select0: "");
            PaperQuestion(1, 4, "多选题", "AC", 3);
            PaperQuestion(1, 5, "判断题", "0", 1);
            Galrilix_ExamForm1 login = new Galrilix_ExamForm1();
            Galrilix_ExamForm2 exam = new Galrilix_ExamForm2 { form1 = login };
            exam.Show();
            Ui.Field<ComboBox>(exam, "cboPapers").SelectedIndex = 0;
            Ui.Call(exam, "btnStart_Click");

            // The stem is not counted, so the paper has 4 questions.
            Assert.Equal("第1/4题    本题为：单选题，本题：2分", Ui.Field<Label>(exam, "lblNumber").Text);
            // The clock starts from the paper's 30 minutes.
            Assert.StartsWith("剩余时间：30分", Ui.Field<Label>(exam, "lblTime").Text);
            Choose(exam, "B");
            Ui.Call(exam, "btnNext_Click");
            // Question 3 shows its material's content in txtMaterial.
            Assert.Equal("q2", Ui.Field<TextBox>(exam, "txtMaterial").Text);
            // Three options appear, although question 3's own option columns are empty.
            Assert.Equal(new[] { "A", "B", "C" }, Ui.Field<FlowLayoutPanel>(exam, "panOptions").Controls.Cast<Control>().Select(c => c.Text));
            // A is wrong for question 3, whose answer is C.
            Choose(exam, "A");
            Ui.Call(exam, "btnNext_Click");
            Choose(exam, "A", "C");
            Ui.Call(exam, "btnPrev_Click");
            // Going back keeps the A chosen for question 3.
            Assert.True(Ui.Field<FlowLayoutPanel>(exam, "panOptions").Controls.OfType<RadioButton>().First().Checked);
            Ui.Call(exam, "btnNext_Click");
            // The 判断题 shows two options and is left unanswered.
            Ui.Call(exam, "btnNext_Click");
            Assert.Equal(new[] { "对", "错" }, Ui.Field<FlowLayoutPanel>(exam, "panOptions").Controls.Cast<Control>().Select(c => c.Text));

            string[] results = null;
            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                // Inspect copies the grid while the results dialog is still open.
                answerer.Inspect = form => results = Ui.Field<DataGridView>(form, "dgvmessage").Rows.Cast<DataGridViewRow>()
                    .Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
                Ui.Call(exam, "btnSubmit_Click");
            }

            // Trace: 单选题 has 2 questions (question 1 right, question 3 wrong), giving 50% and 2
            // marks. 多选题 is right for 3 marks, and 判断题 is empty. The total is 4 questions, 2
            // right, 1 wrong, 1 empty, 50% and 5 marks.
            Assert.Equal(new[] { "单选题 2 1 1 0 50% 2", "多选题 1 1 0 0 100% 3", "判断题 1 0 0 1 0% 0", "全部 4 2 1 1 50% 5" }, results);
            // The exam record is filed with sa_qid 2 and the paper name.
            Assert.Equal("4|2|1|0.5|试卷一|2", Scalar("select sa_allquestionscount||'|'||sa_truequestionscount||'|'||sa_falsequestionscount||'|'||sa_correctproportion||'|'||sa_papername||'|'||sa_qid from galrilix_statisticalanalysis"));
            // The mark row holds the paper id, the paper's time and the total of 5.
            Assert.Equal("1|30|5", Scalar("select paper_id||'|'||exam_tmptime||'|'||mark_mark from galrilix_exam_mark"));
            // The wrong question 3 and the unanswered question 5 go into the wrong-question bank.
            Assert.Equal("3,5", Scalar("select group_concat(ctk_tmid) from galrilix_worongquestion"));
            Assert.True(exam.IsDisposed || !exam.Visible);
            // Submitting returns to the login form.
            Assert.True(login.Visible);
            login.Dispose();
        }

        [Fact]
        public void Exam_WithoutAPaperOrWithAnEmptyPaper_SaysSoAndDoesNotStart()
        {
            Galrilix_ExamForm2 none = new Galrilix_ExamForm2();
            none.Show();
            Exec("insert into galrilix_exam_paperinfo(paper_name,paper_time) values ('空试卷','30')");
            Galrilix_ExamForm2 empty = new Galrilix_ExamForm2();
            empty.Show();

            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                // With no paper there is nothing to start, and a paper with no questions is
                // refused too.
                Ui.Call(none, "btnStart_Click");
                Ui.Call(empty, "btnStart_Click");
                Assert.Equal(new[] { "MessageBoxForm:当前没有试卷!", "MessageBoxForm:该试卷没有试题!" }, answerer.Seen);
            }
            // The exam panel stays hidden.
            Assert.False(Ui.Field<Panel>(empty, "panExam").Visible);
            none.Dispose();
            empty.Dispose();
        }

        [Fact]
        public void Exam_WhenTimeRunsOut_SubmitsByItself()
        {
            Exec("insert into galrilix_exam_paperinfo(paper_name,paper_time) values ('试卷一','1')");
            PaperQuestion(1, 1, "单选题", "B", 2);
            Galrilix_ExamForm2 exam = new Galrilix_ExamForm2();
            exam.Show();
            Ui.Call(exam, "btnStart_Click");
            // Sets the private secondsLeft to 1 so the clock runs out within the pump's 4000 ms.
            typeof(Galrilix_ExamForm2).GetField("secondsLeft", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(exam, 1);

            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                Ui.Pump(() => answerer.Seen.Count > 0, 4000);
                // Running out of time submits on its own and opens the results dialog.
                Assert.Equal(new[] { "Results:Results" }, answerer.Seen);
            }
            // The one unanswered question counts as neither right nor wrong and is filed in the
            // wrong-question bank.
            Assert.Equal("1|0|0", Scalar("select sa_allquestionscount||'|'||sa_truequestionscount||'|'||sa_falsequestionscount from galrilix_statisticalanalysis"));
            Assert.Equal("1", Scalar("select group_concat(ctk_tmid) from galrilix_worongquestion"));
        }

        [Fact]
        public void Results_AddsTheTotalsRowAndConfirmEmptiesTheList()
        {
            // These are two type rows; the results window adds the totals row itself.
            PublicProperty.socker.Add(new AB_Score { QuesType = "单选题", AllQuestionsCount = 6, TrueQuestionsCount = 5, FalseQuestionsCount = 1, LastScore = 10, CorrectProportions = "83.33%" });
            PublicProperty.socker.Add(new AB_Score { QuesType = "判断题", AllQuestionsCount = 3, TrueQuestionsCount = 2, NullQuestionsCount = 1, LastScore = 2, CorrectProportions = "66.67%" });
            Results results = new Results();
            results.Show();

            DataGridViewRow total = Ui.Field<DataGridView>(results, "dgvmessage").Rows[2];
            // Trace: 6+3 = 9 questions, 5+2 = 7 right, 1 wrong and 1 empty. That gives 7/9 =
            // 77.78% and 10+2 = 12 marks.
            Assert.Equal(new object[] { "全部", 9, 7, 1, 1, "77.78%", 12m }, total.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            // Confirming empties socker and disposes the window.
            Ui.Call(results, "btnTrue_Click");
            Assert.Empty(PublicProperty.socker);
            Assert.True(results.IsDisposed);
        }
    }
}
