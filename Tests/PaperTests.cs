/*
 * Checks how self-built papers are drawn from the question bank, how stored exam papers are read
 * and a mark filed, and the Security helpers behind the machine code and registration codes. The
 * BLL calls read their input from static PublicProperty and AB_QuestionsList fields that each test
 * fills first: kemus, xuanxiang, optionList, Properties and PaperID. They report per-option counts
 * back through PublicProperty.thecount.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using ZenbeTia_BEL;
using ZenbeTia_BLL;

namespace ZenbeTia.Tests
{
    /// <summary>Self-built papers, exam papers, security.</summary>
    public class PaperTests : DbTest
    {
        /// <summary>
        /// Each pair becomes one AB_Options entry. The order here is the order of the counts
        /// SelectOptiPaper writes to thecount.
        /// </summary>
        private static void Options(params (string type, int count)[] options)
        {
            foreach (var option in options)
                AB_QuestionsList.optionList.Add(new AB_Options { OptionsType = option.type, OptionsCount = option.count });
        }

        /// <summary>
        /// The bank holds two 单选题 in subject 1 and one registered-only 单选题 in subject 2. It also
        /// has one 单选题 in subject 3, a 多选题 in subject 2, and a 多选题 material stem (tm_istg "1",
        /// tm_tmid "4") in subject 3.
        /// </summary>
        private void SelfBuiltBank()
        {
            Question("单选题", "A", ",1,5,");
            Question("单选题", "A", ",1,5,");
            Question("单选题", "A", ",2,", registered: "1");
            Question("单选题", "A", ",3,");
            Question("多选题", "AB", ",2,");
            Question("多选题", "AB", ",3,", istg: "1", tmid: "4");
        }

        [Fact]
        public void SelectOptiPaper_All_DrawsEachTypeFromOneOrSeveralSubjects()
        {
            SelfBuiltBank();
            Options(("单选题", 5), ("多选题", 1));
            PublicProperty.xuanxiang = "all";

            PublicProperty.kemus.Add(",1,");
            DataTable one = SelectOptionsPaper.SelectOptiPaper();
            // Subject 1 holds the two 单选题 and no 多选题, so the five and one asked for shrink to 2
            // and 0.
            Assert.Equal(new[] { 2, 0 }, PublicProperty.thecount);
            Assert.All(one.Rows.Cast<DataRow>(), r => Assert.Contains(",1,", (string)r["tree_road"]));

            PublicProperty.thecount.Clear();
            // kemus is not cleared, so the subjects are now 1, 2 and 3.
            PublicProperty.kemus.Add(",2,");
            PublicProperty.kemus.Add(",3,");
            SelectOptionsPaper.SelectOptiPaper();
            // Trace: 单选题 gives 2 from subject 1 plus 1 from subject 3, since the one in subject 2
            // is registered-only. 多选题 gives only the one in subject 2, because the stem in subject
            // 3 is left out.
            Assert.Equal(new[] { 3, 1 }, PublicProperty.thecount);
            // The test expects this count to be 0 in the current state and 1 once Properties is
            // "1".
            Assert.Equal(0, SelectOptionsPaper.selecttypequestioncount(0, "单选题", 1));

            // With Properties "1", the registered-only 单选题 in subject 2 counts too, making 4.
            PublicProperty.Properties = "1";
            PublicProperty.thecount.Clear();
            SelectOptionsPaper.SelectOptiPaper();
            Assert.Equal(new[] { 4, 1 }, PublicProperty.thecount);
            Assert.Equal(1, SelectOptionsPaper.selecttypequestioncount(0, "单选题", 1));
        }

        [Fact]
        public void SelectOptiPaper_Worong_DrawsOnlyFromTheWrongQuestionBank()
        {
            int wrong = Question("单选题", "A", ",1,");
            Question("单选题", "A", ",1,");
            int other = Question("单选题", "A", ",2,");
            CalculationScore.WrongQuestion(wrong);
            CalculationScore.WrongQuestion(other);
            Options(("单选题", 5));
            PublicProperty.xuanxiang = "worong";
            PublicProperty.kemus.Add(",1,");

            // Only questions that are both filed in the wrong-question bank and in subject 1 are
            // drawn. The unfiled question in subject 1 and the filed one in subject 2 are both
            // left out.
            DataTable paper = SelectOptionsPaper.SelectOptiPaper();

            Assert.Equal(wrong, Convert.ToInt32(Assert.Single(paper.Rows.Cast<DataRow>())["tm_id"]));
            Assert.Equal(1, SelectOptionsPaper.selecttypequestioncount(0, "单选题", 0));
        }

        [Fact]
        public void SelfBuiltPaper_TypesCountsAndMaterial()
        {
            SelfBuiltBank();
            Options(("单选题", 1), ("多选题", 1), ("判断题", 1));

            // The 判断题 option has no question in the bank and is not listed.
            Assert.Equal(new[] { "单选题", "多选题" }, SelectTestPapers_Questions.SelectZZZJTypes().Rows.Cast<DataRow>().Select(r => (string)r["tm_type"]).OrderBy(t => t));
            Assert.Equal(1, SelectTestPapers_Questions.SelectZZZJTypeQuestionCount("多选题"));
            // Looks up the material stem by its tm_tmid 4.
            Assert.Equal(",3,", SelectTestPapers_Questions.SelectZZZJZTTheQuestion(4).Rows[0]["tree_road"]);
        }

        [Fact]
        public void ExamPaper_QuestionsByTypeTimeCountsMarkAndMaterial()
        {
            // With sqlite_sequence cleared, these papers get ids 1 and 2.
            Exec("insert into galrilix_exam_paperinfo(paper_name,paper_time) values ('试卷一','30'),('试卷二','10')");
            PaperQuestion(1, 1, "单选题", "A", 2);
            PaperQuestion(1, 2, "判断题", "1", 1);
            PaperQuestion(1, 3, "单选题", "B", 2);
            // Question 4 is a material stem (tm_istg "1", tm_tmid "8") with no answer and mark 0.
            PaperQuestion(1, 4, "单选题", "", 0, istg: "1", tmid: "8");
            PaperQuestion(2, 5, "单选题", "A", 2);
            PublicProperty.PaperID = 1;

            Assert.Equal(new[] { "试卷一", "试卷二" }, SelectTestPapers_Questions.selectTestPapers().Rows.Cast<DataRow>().Select(r => (string)r["paper_name"]));
            Assert.Equal(2, SelectTestPapers_Questions.SelectTestPaperTypes().Rows.Count);
            // Gives ids 1 and 3; the stem and paper 2's question are left out.
            Assert.Equal(2, SelectTestPapers_Questions.SelectTestPaperQuestion("单选题").Rows.Count);
            // Rows come ordered by type rather than by id, with the stem left out.
            Assert.Equal(new[] { 1, 3, 2 }, SelectTestPapers_Questions.SelectTestQuestion().Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["tm_id"])));
            Assert.Equal("30", SelectTestPapers_Questions.SelectPaperTimer());
            Assert.Equal(2, SelectTestPapers_Questions.SelectTheTypeQuestionCount("单选题", 1));
            Assert.Equal(2, SelectTestPapers_Questions.SelectPaperQuestionsCount("单选题"));
            // The stem with tm_tmid 8 has id 4, so its content reads "q4".
            Assert.Equal("q4", SelectTestPapers_Questions.SelectZTTheQuestion(8).Rows[0]["tm_content"]);

            AB_ExamMark.PaperID = "1";
            AB_ExamMark.BeginTime = "2026-12-18 10:00:00";
            AB_ExamMark.TmpTime = "30";
            AB_ExamMark.ATime = "12:30";
            AB_ExamMark.Mark = "4";
            Assert.True(SelectTestPapers_Questions.InsertMark());
            // Each AB_ExamMark field lands in its own column of galrilix_exam_mark.
            Assert.Equal("1|2026-12-18 10:00:00|30|12:30|4", Scalar("select paper_id||'|'||exam_begintime||'|'||exam_tmptime||'|'||mark_atime||'|'||mark_mark from galrilix_exam_mark"));
        }

        [Fact]
        public void Security_MachineCodeComesFromTheDiskSerialAndCodesRoundTrip()
        {
            byte[] model = new byte[31];
            byte[] serial = new byte[31];
            // DiskID32 writes into the two 31-byte buffers through refs to their first bytes. The
            // test expects 0 back and a non-zero first serial byte.
            Assert.Equal(0, Security.DiskID32(ref model[0], ref serial[0]));
            Assert.NotEqual(0, serial[0]);
            // The machine code is expected as seven digits followed by EMT01.
            Assert.Matches(new Regex("^[0-9]{7}EMT01$"), Security.GetHardDiskID());

            string code = Security.Encrypt("1234567EMT01");
            Assert.Matches(new Regex("^[0-9A-F]+$"), code);
            // Encrypt gives upper-case hex, and Decrypt turns it back into the same text.
            Assert.Equal("1234567EMT01", Security.Decrypt(code));
            // With 0, 1 and "abcd", the first two characters change places.
            Assert.Equal("bacd", Security.move(0, 1, "abcd"));
            Assert.Contains(Environment.Version.ToString(), Security.getInfo());
            Assert.Equal(typeof(Security).Assembly.GetName().Version.ToString(), Security.AssemblyVersion);
        }
    }
}
