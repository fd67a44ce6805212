/*
 * Checks scoring and its records: the type scores, the statistics table split by kind, the
 * wrong-question bank and the two scoring paths. Scoring reads the question rows from
 * PublicProperty.dtquestion or SimulationTest. It reads the chosen answers from
 * AB_QuestionsList.list, kept in the same order. PublicProperty.MoKuai picks which scoring path
 * and statistics kind applies.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using ZenbeTia_BEL;
using ZenbeTia_BLL;

namespace ZenbeTia.Tests
{
    /// <summary>Type scores, statistics records, wrong-question bank, scoring.</summary>
    public class ScoreTests : DbTest
    {
        private static void Answer(string basetx, string answer, string chosen)
        {
            // The entry carries no question id, so entries are added in the same order as the
            // question rows.
            AB_QuestionsList.list.Add(new AB_HaveTheQuestions { Q_BASETX = basetx, Q_Answer = answer, Q_HaveAnswer = chosen });
        }

        /// <summary>Four questions: right (AC/ac), wrong, empty, and a type that is not counted.</summary>
        private static DataTable FourQuestions()
        {
            DataTable table = new DataTable();
            table.Columns.Add("tm_id", typeof(int));
            table.Columns.Add("tm_mark", typeof(int));
            table.Columns.Add("tm_type", typeof(string));
            // The marks are 3, 2, 1 and 5. 简答题 is a type the tests expect not to be counted.
            table.Rows.Add(11, 3, "多选题");
            table.Rows.Add(12, 2, "单选题");
            table.Rows.Add(13, 1, "判断题");
            table.Rows.Add(14, 5, "简答题");
            // The test expects "ac" to count as right for "AC".
            Answer("多选题", "AC", "ac");
            Answer("单选题", "B", "A");
            Answer("判断题", "1", "");
            Answer("简答题", "x", "y");
            return table;
        }

        private static int[] WrongBank()
        {
            return SelectWorongQuestions.SelectWorongquestion().Rows.Cast<DataRow>().Select(r => System.Convert.ToInt32(r["tm_id"])).ToArray();
        }

        [Fact]
        public void UpdateSocore_ChangesEveryTypeScoreInOneTransaction()
        {
            Exec("insert into galrilix_tmtype(tmform_name,tmform_score) values ('单选题','1'),('多选题','1')");

            // Both new scores are written in one call.
            bool done = InsertScore.UpdateSocore(new List<AB_Topic> { new AB_Topic { T_TypeName = "单选题", T_Scorer = "2" }, new AB_Topic { T_TypeName = "多选题", T_Scorer = "4" } });

            Assert.True(done);
            Assert.Equal(new[] { "2", "4" }, Select_Diff_Topic_TestPaper.SelectScorer().Select(t => t.T_Scorer));
            // AutoCommit being true again shows the transaction was closed.
            Assert.True(ZenbeTia_DAL.DBHelper.Con.AutoCommit);

            // An update that fails takes back the ones before it and ends the transaction.
            Assert.False(InsertScore.UpdateSocore(new List<AB_Topic> { new AB_Topic { T_TypeName = "单选题", T_Scorer = "9" }, null }));
            // The 9 for 单选题 is rolled back when the null entry fails.
            Assert.Equal(new[] { "2", "4" }, Select_Diff_Topic_TestPaper.SelectScorer().Select(t => t.T_Scorer));
            Assert.True(ZenbeTia_DAL.DBHelper.Con.AutoCommit);
        }

        [Fact]
        public void StatisticsRecords_AreFiledByKindListedNewestFirstAndDeleted()
        {
            PublicProperty.MoKuai = "mnks";
            AB_Score.TestPaperName = "试卷一";
            // Under mnks, the record goes into the exam list with the paper name from
            // AB_Score.TestPaperName.
            InsertScore.InsertMNKSScore(new AB_Score { AllQuestionsCount = 4, TrueQuestionsCount = 3, FalseQuestionsCount = 1, CorrectProportion = 0.75, Time = "2026-12-01 10:00:00" });
            PublicProperty.MoKuai = "zzzj";
            // Under zzzj, the records go into the practice list.
            InsertScore.InsertMNKSScore(new AB_Score { AllQuestionsCount = 2, TrueQuestionsCount = 1, FalseQuestionsCount = 1, CorrectProportion = 0.5, Time = "2026-12-01 09:00:00" });
            InsertScore.InsertMNKSScore(new AB_Score { AllQuestionsCount = 5, TrueQuestionsCount = 5, FalseQuestionsCount = 0, CorrectProportion = 1, Time = "2026-12-02 09:00:00" });

            DataRow exam = Assert.Single(InsertScore.SelectMNKSStatisticalAnalysis().Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "4", "3", "1", "0.75", "试卷一" }, new[] { exam["sa_allquestionscount"], exam["sa_truequestionscount"], exam["sa_falsequestionscount"], exam["sa_correctproportion"], exam["sa_papername"] });
            DataTable practice = InsertScore.SelectStatisticalAnalysis();
            // Practice records come newest first.
            Assert.Equal(new[] { "2026-12-02 09:00:00", "2026-12-01 09:00:00" }, practice.Rows.Cast<DataRow>().Select(r => (string)r["sa_datatime"]));

            Assert.True(InsertScore.DeleteStatisticalID(System.Convert.ToInt32(practice.Rows[0]["sa_id"])));
            Assert.Equal(1, InsertScore.SelectStatisticalAnalysis().Rows.Count);
            // Deleting all of kind "1" clears the practice records and leaves the exam one.
            Assert.True(InsertScore.DeleteStatistialALL("1"));
            Assert.Equal(0, InsertScore.SelectStatisticalAnalysis().Rows.Count);
            Assert.Equal(1, InsertScore.SelectMNKSStatisticalAnalysis().Rows.Count);
            // With nothing left to delete, it returns false.
            Assert.False(InsertScore.DeleteStatistialALL("1"));
        }

        [Fact]
        public void WrongQuestionBank_FilesListsCountsAndDeletes()
        {
            int first = Question("单选题", "A", ",1,");
            int second = Question("单选题", "A", ",1,");
            Assert.True(CalculationScore.WrongQuestion(first));
            // A question filed twice is listed once, while WorontCount counts it twice.
            CalculationScore.WrongQuestion(first);
            CalculationScore.WrongQuestion(second);

            Assert.Equal(new[] { first, second }, WrongBank());
            Assert.Equal(2, SelectWorongQuestions.WorontCount(first));
            Assert.True(SelectWorongQuestions.DeleteWorongQuestion(first));
            Assert.Equal(new[] { second }, WrongBank());
            Assert.True(SelectWorongQuestions.DeleteAllWorong());
            Assert.Empty(WrongBank());
        }

        [Fact]
        public void ResultsScore_CountsRightWrongEmptyAndUncountedAndFilesTheMisses()
        {
            PublicProperty.dtquestion = FourQuestions();

            AB_Score score = CalculationScore.ResultsScore();

            // Trace: 多选题 is right, 单选题 wrong, 判断题 empty and 简答题 not counted, giving 4, 1, 1, 1 and
            // 1.
            Assert.Equal(new[] { 4, 1, 1, 1, 1 }, new[] { score.AllQuestionsCount, score.TrueQuestionsCount, score.FalseQuestionsCount, score.NullQuestionsCount, score.NotCalculate });
            // Only the right 多选题 scores, with its mark of 3.
            Assert.Equal(3m, score.LastScore);
            // The wrong and empty questions (12 and 13) are filed; the uncounted 简答题 is not.
            Assert.Equal(new[] { 12, 13 }, Scalar("select group_concat(ctk_tmid) from galrilix_worongquestion").ToString().Split(',').Select(int.Parse));
        }

        [Fact]
        public void ResultsSimulationTestScore_MockExamScoresByMarkAndSelfBuiltByTypeScore()
        {
            PublicProperty.SimulationTest = FourQuestions();
            PublicProperty.MoKuai = "mnks";
            // mnks scores by each row's tm_mark, giving the same 3.
            AB_Score exam = CalculationScore.ResultsSimulationTestScore();
            Assert.Equal(new[] { 4, 1, 1, 1 }, new[] { exam.AllQuestionsCount, exam.TrueQuestionsCount, exam.FalseQuestionsCount, exam.NullQuestionsCount });
            Assert.Equal(3m, exam.LastScore);
            // The wrong and empty questions are filed on this path too.
            Assert.Equal(2L, Scalar("select count(*) from galrilix_worongquestion"));

            PublicProperty.MoKuai = "zzzj";
            PublicProperty.sockerlist.Add(new AB_Topic { T_TypeName = "多选题", T_Scorer = "2.5" });
            PublicProperty.sockerlist.Add(new AB_Topic { T_TypeName = "单选题", T_Scorer = "1" });
            // zzzj takes the score from sockerlist by type, so the right 多选题 is worth 2.5.
            AB_Score own = CalculationScore.ResultsSimulationTestScore();
            Assert.Equal(new[] { 4, 1, 1, 1 }, new[] { own.AllQuestionsCount, own.TrueQuestionsCount, own.FalseQuestionsCount, own.NullQuestionsCount });
            Assert.Equal(2.5m, own.LastScore);

            PublicProperty.MoKuai = "stlx";
            // Any other MoKuai, such as stlx, gives an empty score.
            Assert.Equal(0, CalculationScore.ResultsSimulationTestScore().AllQuestionsCount);
        }
    }
}
