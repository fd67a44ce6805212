/*
 * Drives the WinForms screens directly on the test thread. It covers the splash and main window,
 * the category tree of the practice view, the trial prompt shown when a category is clicked, and
 * the practice page with its filters and answer display. Private controls and handlers are reached
 * by name through Ui.Field and Ui.Call. ModalAnswerer answers each modal dialog opened while it
 * lives and records it in Seen as a type name and a text. Bank puts in a small tree and three
 * questions that most tests here start from.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZenbeTia_BEL;
using ZenbeTia_BLL;

namespace ZenbeTia.Tests
{
    /// <summary>Start, main window, category tree, trial prompt, practice page, practice answering.</summary>
    public class ProgramTests : DbTest
    {
        private static void Bank()
        {
            // Rows 1 and 2 hang under root 0 in the 题库管理 module, while row 9 is a root in another
            // module. Only row 1 has a value ('库') in the fifth column.
            Exec("insert into galrilix_tree values ('0',null,',','题库','','题库管理','1'),('1','0',',1,','第一章','库','题库管理','2'),('2','0',',2,','第二章','','题库管理','3'),('9',null,',9,','大纲','','其它','4')");
            Exec("insert into galrilix_tmtype(tmform_name,tmform_score) values ('单选题','2'),('判断题','1')");
            Question("单选题", "A", ",1,");
            // A 判断题 as the README has it put in: no options, tm_istg left to the schema's default.
            Exec("insert into galrilix_tmdetail(tm_content,tm_type,tm_basetx,tm_answer,tm_mark,tm_difficulty,tree_road) values ('判断','判断题','判断题','1',1,'0.1',',1,')");
            // Chapter two gets one question with its own content, so a test can tell when just
            // that category is loaded.
            Question("单选题", "A", ",2,", content: "第二章的题");
        }

        /// <summary>
        /// Docks the control into a new form and shows it. DoEvents lets pending load work run
        /// before the test reads the control.
        /// </summary>
        private static Form Host(Control screen)
        {
            Form form = new Form();
            screen.Dock = DockStyle.Fill;
            form.Controls.Add(screen);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void Start_ShowsTheSplashThenTheMainWindowAfterTwoSeconds()
        {
            Galrilix_Open open = new Galrilix_Open();
            open.Show();
            // Right after Show, only the splash is open.
            Assert.Empty(Application.OpenForms.OfType<Galrilix_Main>());

            // Ui.Pump keeps the message loop going until the main window appears.
            Ui.Pump(() => Application.OpenForms.OfType<Galrilix_Main>().Any());

            Galrilix_Main main = Application.OpenForms.OfType<Galrilix_Main>().Single();
            Assert.True(main.Visible);
            Assert.False(open.Visible);
            main.Close();
            // Closing the main window also disposes the hidden splash.
            Assert.True(open.IsDisposed);
        }

        [Fact]
        public void MainWindow_OpensPracticeStatisticsAndTheExamLogin()
        {
            Bank();
            Galrilix_Main main = new Galrilix_Main();
            main.Show();
            Panel content = Ui.Field<Panel>(main, "panContent");

            // Each button puts exactly one screen in panContent, replacing the one before.
            Ui.Call(main, "btnPractice_Click");
            Assert.IsType<UC_Tmdetail>(content.Controls.Cast<Control>().Single());
            Ui.Call(main, "btnStatistics_Click");
            Assert.IsType<UC_StatisticalAnalysis>(content.Controls.Cast<Control>().Single());
            Ui.Call(main, "btnExam_Click");
            // The exam button opens the login form as its own window instead of filling the panel.
            Galrilix_ExamForm1 login = Application.OpenForms.OfType<Galrilix_ExamForm1>().Single();
            Assert.True(login.Visible);
            login.Dispose();
            main.Dispose();
        }

        [Fact]
        public void CategoryTree_BuildsRootsChildrenAndLeafIconsAndLoadsTheFirstQuestions()
        {
            Bank();
            UC_Tmdetail.testDirectory = -1;
            UC_Tmdetail detail = new UC_Tmdetail();
            Form form = Host(detail);

            TreeView tree = Ui.Field<TreeView>(detail, "tvdatamessage");
            // Only the 题库管理 root shows; row 9 from the other module does not.
            TreeNode root = tree.Nodes.Cast<TreeNode>().Single();
            Assert.Equal("题库", root.Text);
            Assert.Equal(new[] { "第一章", "第二章" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
            // Chapter one, with '库' in its fifth column, gets image 3. Chapter two, without it,
            // gets image 1.
            Assert.Equal(new[] { 3, 1 }, root.Nodes.Cast<TreeNode>().Select(n => n.ImageIndex));
            // All three questions load when the view opens, and the practice page is placed in
            // panQueShow.
            Assert.Equal(3, PublicProperty.dtquestion.Rows.Count);
            Assert.IsType<UC_TMPAGE>(Ui.Field<Panel>(detail, "panQueShow").Controls[0]);
            form.Dispose();
        }

        [Fact]
        public void CategoryClick_WhileInTrial_YesOpensRegistrationAndNoLoadsTheCategory()
        {
            Bank();
            UC_Tmdetail detail = new UC_Tmdetail();
            Form form = Host(detail);
            TreeNode chapter = Ui.Field<TreeView>(detail, "tvdatamessage").Nodes[0].Nodes[1];
            TreeNodeMouseClickEventArgs click = new TreeNodeMouseClickEventArgs(chapter, MouseButtons.Left, 1, chapter.Bounds.X + 5, chapter.Bounds.Y + 5);
            // The settings still say unregistered, so clicking a category asks the user to
            // register first.
            Assert.Equal("0", Properties.Settings.Default.TUTOR_INFO_IS_REG);

            using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.Yes))
            {
                Ui.Call(detail, "tvdatamessage_NodeMouseClick", click);
                Assert.Equal(new[] { "MessageBoxForm:当前为试用版，请您注册!", "SecurityForm:软件注册" }, answerer.Seen);
                // Answering Yes opens SecurityForm and leaves the category unloaded, so TreeValue
                // stays null.
                Assert.Null(PublicProperty.TreeValue);
            }
            using (ModalAnswerer answerer = new ModalAnswerer(DialogResult.No))
            {
                Ui.Call(detail, "tvdatamessage_NodeMouseClick", click);
                Assert.Equal(new[] { "MessageBoxForm:当前为试用版，请您注册!" }, answerer.Seen);
            }
            // Answering No dismisses the prompt and loads chapter two, leaving only its one
            // question in dtquestion.
            Assert.Equal("第二章", PublicProperty.TreeValue);
            Assert.Equal("第二章的题", Assert.Single(PublicProperty.dtquestion.Rows.Cast<DataRow>())["tm_content"]);
            form.Dispose();
        }

        /// <summary>The practice page as the chapter view opens it on category 1.</summary>
        private static UC_TMPAGE PracticePageOnChapterOne()
        {
            Bank();
            // testDirectory and MoKuai are statics, set here before the page is built.
            UC_Tmdetail.testDirectory = 1;
            PublicProperty.MoKuai = "stlx";
            UC_TMPAGE page = new UC_TMPAGE();
            Host(page);
            return page;
        }

        [Fact]
        public void PracticePage_ListsFiltersSearchesSkipsAndSaysWhenNothingMatches()
        {
            UC_TMPAGE page = PracticePageOnChapterOne();
            Form form = page.FindForm();
            ComboBox types = Ui.Field<ComboBox>(page, "txCom");
            ComboBox difficulty = Ui.Field<ComboBox>(page, "ndcom");
            Label count = Ui.Field<Label>(page, "lblTestCount");

            // The type list starts with 全部 and then follows galrilix_tmtype. The difficulty list
            // offers 11 choices.
            Assert.Equal(new[] { "全部", "单选题", "判断题" }, types.Items.Cast<AB_Topic>().Select(t => t.T_TypeName));
            Assert.Equal("全部", types.Text);
            Assert.Equal(11, difficulty.Items.Count);
            // Index 2 is 判断题, and chapter one has one question of that type.
            types.SelectedIndex = 2;
            Ui.Call(page, "userButtonControl3_Click");
            // The label gives the count drawn, the position, the type and the question's mark.
            Assert.Equal("一共抽取了1道题,现在是第1道题     本题为：判断题，本题：1分", count.Text);
            types.SelectedIndex = 0;
            Ui.Call(page, "userButtonControl3_Click");
            Assert.StartsWith("一共抽取了2道题,现在是第1道题", count.Text);
            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                // Moving to the next question opens no dialog.
                Ui.Call(page, "btnCdown_Click");
                Assert.Empty(answerer.Seen);
            }
            Assert.StartsWith("一共抽取了2道题,现在是第2道题", count.Text);

            // No question in chapter one has difficulty 0.9, so the search ends in a message.
            difficulty.SelectedItem = "0.9";
            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                Ui.Call(page, "userButtonControl3_Click");
                Assert.Equal(new[] { "MessageBoxForm:当前没有试题信息!" }, answerer.Seen);
            }

            // A question marked as a material's (tm_istg '0') that names no material shows on its own.
            Exec("insert into galrilix_tmdetail(tm_content,tm_type,tm_basetx,tm_answer,tm_mark,tm_difficulty,tree_road,tm_istg) values ('判断','判断题','判断题','0',1,'0.5',',1,','0')");
            difficulty.SelectedItem = "0.5";
            // The new row has difficulty 0.5 and is the only match.
            Ui.Call(page, "userButtonControl3_Click");
            Assert.StartsWith("一共抽取了1道题,现在是第1道题", count.Text);
            form.Dispose();
        }

        [Fact]
        public void PracticeAnswering_WithoutAChoiceAsksForOneAndShowsTheAnswerOnRequest()
        {
            UC_TMPAGE page = PracticePageOnChapterOne();
            Form form = page.FindForm();
            Ui.Call(page, "userButtonControl3_Click");
            Label answer = Ui.Field<Label>(page, "lblAnswer");

            using (ModalAnswerer answerer = new ModalAnswerer())
            {
                Ui.Call(page, "btnBetermine_Click");
                // Confirming with no option chosen only asks for a choice.
                Assert.Equal(new[] { "MessageBoxForm:请选择你的答案" }, answerer.Seen);
            }
            // LastCount shows the current question's answer, which is "A" for the 单选题.
            page.LastCount();
            Assert.Equal("A", answer.Text);
            using (new ModalAnswerer())
                Ui.Call(page, "btnCdown_Click");
            page.LastCount();
            // For the 判断题, the stored answer "1" shows as " 对".
            Assert.Equal(" 对", answer.Text);
            page.OneCount();
            // OneCount clears the answer and sets the confirm button's Tag back to 确定.
            Assert.Equal("", answer.Text);
            Assert.Equal("确定", Ui.Field<Control>(page, "btnBetermine").Tag);
            form.Dispose();
        }
    }
}
