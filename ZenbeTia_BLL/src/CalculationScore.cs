/*
 * Scores a finished quiz by walking AB_QuestionsList.list in step with a DataTable of question
 * rows held on PublicProperty, so list entry i must describe table row i. Each objective question
 * (single choice, multiple choice, true/false) is counted as right, wrong or unanswered. Right
 * answers add to LastScore, and every wrong or unanswered one has its tm_id written to the
 * wrong-question table through WrongQuestion. The practice path reads marks from dtquestion. The
 * test path reads rows from SimulationTest and, based on PublicProperty.MoKuai, scores either by
 * each row's own mark or by question type.
 */
using ZenbeTia_BEL;
using ZenbeTia_DAL;
using System;
using System.Data;
using System.Data.SQLite;

namespace ZenbeTia_BLL
{
    public class CalculationScore
    {
        //首先返回一个AB_Score类包含了一些列信息
        public static AB_Score ResultsScore()
        {
            AB_Score aB_Score = new AB_Score();
            //统计总题数
            aB_Score.AllQuestionsCount = PublicProperty.dtquestion.Rows.Count;
            //统计正确及错误个数
            for (int i = 0; i < AB_QuestionsList.list.Count; i++)
            {
                // Only the three objective types are scored; any other type only raises
                // NotCalculate and causes no database write.
                if (AB_QuestionsList.list[i].Q_BASETX == "单选题" ||
                    AB_QuestionsList.list[i].Q_BASETX == "多选题" ||
                    AB_QuestionsList.list[i].Q_BASETX == "判断题")
                {
                    // The match ignores case, so a stored answer "AB" equals a given "ab". Both
                    // answers must be non-null strings, because ToLower is called on each.
                    if (AB_QuestionsList.list[i].Q_Answer.ToLower() == AB_QuestionsList.list[i].Q_HaveAnswer.ToLower())
                    {
                        aB_Score.TrueQuestionsCount += 1;
                        // The mark comes from the tm_mark column of the row at the same index. For
                        // example, a correct question whose tm_mark is 2 raises LastScore by 2.
                        aB_Score.LastScore += Convert.ToInt32(PublicProperty.dtquestion.Rows[i]["tm_mark"]);
                    }
                    else
                    {
                        // An empty given answer means the question was skipped. It is counted
                        // apart from wrong answers, but both kinds are logged as wrong questions.
                        if (AB_QuestionsList.list[i].Q_HaveAnswer == "")
                        {
                            aB_Score.NullQuestionsCount += 1;
                            WrongQuestion(Convert.ToInt32(PublicProperty.dtquestion.Rows[i]["tm_id"]));
                        }
                        else
                        {
                            aB_Score.FalseQuestionsCount += 1;
                            WrongQuestion(Convert.ToInt32(PublicProperty.dtquestion.Rows[i]["tm_id"]));
                        }
                    }
                }
                else
                {
                    aB_Score.NotCalculate += 1;
                }
            }
            return aB_Score;
        }

        //得到诊断测试的题的得分
        public static AB_Score ResultsSimulationTestScore()
        {
            AB_Score aB_Score = new AB_Score();
            // Only "mnks" and "zzzj" are handled; any other module value returns the AB_Score as
            // constructed. Unlike ResultsScore, neither branch counts non-objective questions in
            // NotCalculate.
            if (PublicProperty.MoKuai == "mnks")
            {
                //统计总题数
                aB_Score.AllQuestionsCount = PublicProperty.SimulationTest.Rows.Count;
                //统计正确及错误个数
                for (int i = 0; i < AB_QuestionsList.list.Count; i++)
                {
                    if (AB_QuestionsList.list[i].Q_BASETX == "单选题" ||
                        AB_QuestionsList.list[i].Q_BASETX == "多选题" ||
                        AB_QuestionsList.list[i].Q_BASETX == "判断题")
                    {
                        if (AB_QuestionsList.list[i].Q_Answer.ToLower() == AB_QuestionsList.list[i].Q_HaveAnswer.ToLower())
                        {
                            aB_Score.TrueQuestionsCount += 1;
                            aB_Score.LastScore += Convert.ToInt32(PublicProperty.SimulationTest.Rows[i]["tm_mark"]);
                        }
                        else
                        {
                            if (AB_QuestionsList.list[i].Q_HaveAnswer == "")
                            {
                                aB_Score.NullQuestionsCount += 1;
                                WrongQuestion(Convert.ToInt32(PublicProperty.SimulationTest.Rows[i]["tm_id"]));
                            }
                            else
                            {
                                aB_Score.FalseQuestionsCount += 1;
                                WrongQuestion(Convert.ToInt32(PublicProperty.SimulationTest.Rows[i]["tm_id"]));
                            }
                        }
                    }
                }
            }
            else if (PublicProperty.MoKuai == "zzzj")
            {   //统计总题数
                aB_Score.AllQuestionsCount = PublicProperty.SimulationTest.Rows.Count;
                //统计正确及错误个数
                for (int i = 0; i < AB_QuestionsList.list.Count; i++)
                {
                    if (AB_QuestionsList.list[i].Q_BASETX == "单选题" ||
                        AB_QuestionsList.list[i].Q_BASETX == "多选题" ||
                        AB_QuestionsList.list[i].Q_BASETX == "判断题")
                    {
                        if (AB_QuestionsList.list[i].Q_Answer.ToLower() == AB_QuestionsList.list[i].Q_HaveAnswer.ToLower())
                        {
                            aB_Score.TrueQuestionsCount += 1;
                            // In this mode the score depends on the question type, not on the row.
                            // Each sockerlist entry whose T_TypeName equals tm_type adds its
                            // T_Scorer, so a type with no matching entry adds nothing and two
                            // matching entries add twice.
                            string type = PublicProperty.SimulationTest.Rows[i]["tm_type"].ToString();
                            for (int j = 0; j < PublicProperty.sockerlist.Count; j++)
                            {
                                if (PublicProperty.sockerlist[j].T_TypeName == type)
                                {
                                    aB_Score.LastScore += Convert.ToDecimal(PublicProperty.sockerlist[j].T_Scorer);
                                }
                            }
                        }
                        else
                        {
                            if (AB_QuestionsList.list[i].Q_HaveAnswer == "")
                            {
                                aB_Score.NullQuestionsCount += 1;
                                WrongQuestion(Convert.ToInt32(PublicProperty.SimulationTest.Rows[i]["tm_id"]));
                            }
                            else
                            {
                                aB_Score.FalseQuestionsCount += 1;
                                WrongQuestion(Convert.ToInt32(PublicProperty.SimulationTest.Rows[i]["tm_id"]));
                            }
                        }
                    }
                }
            }
            return aB_Score;
        }
        //存入错误的试题
        public static bool WrongQuestion(int id)
        {
            // Each call inserts one row holding the given question id. The insert does not look
            // for an existing row, so the same id can be logged more than once. The single ?
            // placeholder is bound to the one parameter added below, and the result of DoDataUpade
            // is passed back to the caller.
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = DBHelper.Con;
            cmd.CommandText = "insert into galrilix_worongquestion(ctk_tmid) values(?)";
            cmd.Parameters.Add("ctk_tmid", System.Data.DbType.Int32);
            cmd.Parameters["ctk_tmid"].Value = id;
            return DBHelper.DoDataUpade(cmd);
        }
    }
}
