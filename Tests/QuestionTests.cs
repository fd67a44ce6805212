/*
 * Checks the BLL readers over the question bank. These cover questions by directory or by type,
 * difficulty and subject pattern, as well as single questions and material stems. They also cover
 * the category tree and outline, the lookup lists, and the counts over PublicProperty.dtquestion.
 * Each test seeds rows straight into the tables and compares what the readers return.
 * PublicProperty.Properties decides whether registered-only questions count.
 */
using System.Data;
using System.Linq;
using Xunit;
using ZenbeTia_BEL;
using ZenbeTia_BLL;

namespace ZenbeTia.Tests
{
    /// <summary>Questions, directories and outlines, lookups, question counting.</summary>
    public class QuestionTests : DbTest
    {
        [Fact]
        public void SelectDirTestQuestions_ByDirectory_MatchesWholeIdsAndSkipsMaterialStems()
        {
            int inFive = Question("单选题", "A", ",1,5,");
            Question("单选题", "A", ",1,15,");
            Question("单选题", "A", ",1,5,", istg: "1", tmid: "9");

            // Directory 5 matches the whole id between commas, so ",1,15," is not taken. The
            // material stem in 5 is skipped too.
            DataTable five = SelectTestQuestions.SelectDirTestQuestions(5);
            Assert.Equal(new[] { inFive }, five.Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["tm_id"])));
            // Directory 0 gives both questions that are not stems.
            Assert.Equal(2, SelectTestQuestions.SelectDirTestQuestions(0).Rows.Count);
        }

        [Fact]
        public void SelectDirTestQuestions_ByTypeAndDifficulty_KeepsTrialUsersToOpenQuestions()
        {
            Question("单选题", "A", ",1,", difficulty: "0.1", registered: "0");
            Question("单选题", "A", ",1,", difficulty: "0.1", registered: "1");
            Question("单选题", "A", ",1,", difficulty: "0.2", registered: "0");
            Question("多选题", "AB", ",1,", difficulty: "0.1", registered: "0");
            Question("单选题", "A", ",2,", difficulty: "0.1", registered: "0");

            PublicProperty.Properties = "0";
            // The third argument is a quoted LIKE pattern. In trial mode, all types and
            // difficulties in subject 1 give rows 1, 3 and 4, leaving out the registered-only row
            // 2.
            Assert.Equal(3, SelectTestQuestions.SelectDirTestQuestions("全部", "全部", "'%,1,%'").Rows.Count);
            // Difficulty 0.1 keeps rows 1 and 4.
            Assert.Equal(2, SelectTestQuestions.SelectDirTestQuestions("全部", "0.1", "'%,1,%'").Rows.Count);
            Assert.Equal(2, SelectTestQuestions.SelectDirTestQuestions("单选题", "全部", "'%,1,%'").Rows.Count);
            // The pattern '%' takes every subject, so the 单选题 at 0.1 in subject 2 joins row 1.
            Assert.Equal(2, SelectTestQuestions.SelectDirTestQuestions("单选题", "0.1", "'%'").Rows.Count);
            PublicProperty.Properties = "1";
            // Once registered, row 2 counts as well, making 4.
            Assert.Equal(4, SelectTestQuestions.SelectDirTestQuestions("全部", "全部", "'%,1,%'").Rows.Count);
            Assert.Equal(2, SelectTestQuestions.SelectDirTestQuestions("单选题", "0.1", "'%,1,%'").Rows.Count);
        }

        [Fact]
        public void SelectTestQuestions_OneQuestionMaterialFirstHundredAndCount()
        {
            int id = Question("单选题", "A", ",1,", content: "一道题");
            Question("单选题", "", ",1,", istg: "1", tmid: "7", content: "材料");
            Question("填空题", "x", ",1,");
            Question("判断题", "1", ",1,");

            Assert.Equal("一道题", SelectTestQuestions.SelectTheQuestion(id).Rows[0]["tm_content"]);
            Assert.Equal("材料", SelectTestQuestions.SelectZTTheQuestion(7).Rows[0]["tm_content"]);
            // The listing includes the material stem, while the count on the next line is 3.
            Assert.Equal(4, SelectTestQuestions.SelectdistinctQuestions().Rows.Count);
            Assert.Equal(3, SelectTestQuestions.SelectAllQuestionCount());
        }

        [Fact]
        public void SelectDirectory_ReadsTheQuestionTreeAndTheOutline()
        {
            Exec("insert into galrilix_tree values ('0',null,',','题库','','题库管理','1'),('1','0',',1,','第一章','库','题库管理','2'),('9','0',',9,','其它','','其它','3')");
            Exec("insert into galrilix_outlinedirectory values ('1','0',',1,','大纲一','标题一','内容一'),('2','0',',2,','大纲二','','')");

            DataTable tree = SelectDirectory.SelecTestDirectory();
            // Row 9 of the other module is left out.
            Assert.Equal(new[] { "0", "1" }, tree.Rows.Cast<DataRow>().Select(r => (string)r["tree_id"]));
            Assert.Equal(2, SelectDirectory.SelectOuelineDirectory().Rows.Count);
            Assert.Equal("大纲二", SelectDirectory.SelectOneOuelineDirectory(2).Rows[0]["tree_fieldname"]);
            DataTable withContent = SelectExamOutline.SelelctAllExam();
            // Only the outline with content is listed; the empty one is not.
            Assert.Equal("内容一", Assert.Single(withContent.Rows.Cast<DataRow>())["dg_content"]);
            Assert.Equal("标题一", SelectExamOutline.SelelctOneExam(1).Rows[0]["dg_title"]);
        }

        [Fact]
        public void Lookups_ReadTypesSubjectsDifficultiesPapersAndScores()
        {
            Exec("insert into galrilix_tmtype(tmform_name,tmform_score,tmform_basic) values ('全部','0','全部'),('单选题','2','单选题'),('案例题','5','单选题')");
            Exec("insert into galrilix_tree values ('1','0',',1,','会计','库','题库管理','1'),('2','1',',1,2,','子目录','库','题库管理','2')");
            Exec("insert into ab_testpaper(tp_papername) values ('试卷一')");
            Question("单选题", "A", ",1,", difficulty: "0.3");
            Question("单选题", "A", ",1,", difficulty: "0.3");
            Question("单选题", "A", ",1,", difficulty: "");

            // The 全部 row is left out of the types.
            Assert.Equal(new[] { "单选题", "案例题" }, Select_Diff_Topic_TestPaper.SelectTopic().Select(t => t.T_TypeName));
            // Only row 1 comes back as a subject; its child with road ",1,2," does not.
            AB_Subjects subject = Assert.Single(Select_Diff_Topic_TestPaper.SelectSubjects());
            Assert.Equal(new[] { "1", "会计", ",1," }, new[] { subject.TMID, subject.TMName, subject.TMRoad });
            // 全部 comes first, then each distinct difficulty once; the empty difficulty is dropped.
            Assert.Equal(new[] { "全部", "0.3" }, Select_Diff_Topic_TestPaper.SelectDifficulty().Select(d => d.D_Difficultylevel));
            Assert.Equal("试卷一", Assert.Single(Select_Diff_Topic_TestPaper.SelectTestPaper()).TP_PaperName);
            // Base types come out distinct, since 案例题 shares 单选题 as its base.
            Assert.Equal(new[] { "全部", "单选题" }, Select_Diff_Topic_TestPaper.SelectBasisTopic().Select(b => b.BT_TypeName));
            // The score of the 全部 row is left out.
            Assert.Equal(new[] { "2", "5" }, Select_Diff_Topic_TestPaper.SelectScorer().Select(t => t.T_Scorer));
        }

        [Fact]
        public void TmdetailQuestion_CountsQuestionsThatAreNotMaterialStems()
        {
            Question("单选题", "A", ",1,");
            Question("单选题", "", ",1,", istg: "1", tmid: "3");
            Question("判断题", "1", ",1,");
            PublicProperty.dtquestion = SelectTestQuestions.SelectdistinctQuestions();

            // The material stem in dtquestion is not counted.
            Assert.Equal(2, TmdetailQuestion.CAL_QuestionCount());
            Assert.Equal(5, TmdetailQuestion.CAL_QuestionQ_ID(4));
        }
    }
}
