/*
 * Queries papers, question types, question rows and counts from two sources:
 * galrilix_exam_regularpaper for a fixed paper, and galrilix_tmdetail for the ZZZJ methods.
 * Several methods read the current paper from PublicProperty.PaperID, and SelectZZZJTypes reads
 * the chosen types from AB_QuestionsList.optionList, so these must be set first. Text values go
 * into the SQL through Escape. Rows with tm_istg '1' are left out of the ordinary counts and lists
 * and are fetched by the material-question lookups. InsertMark writes one score record from the
 * static AB_ExamMark fields.
 */
using System;
using System.Linq;
using ZenbeTia_DAL;
using System.Data;
using ZenbeTia_BEL;
using System.Data.SQLite;
using System.Data.Common;

namespace ZenbeTia_BLL
{
    public class SelectTestPapers_Questions
    {
        private static string Escape(object value)
        {
            // Doubles each single quote so the text stays inside a '...' literal, e.g. O'Neil
            // becomes O''Neil; a null value becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        public static DataTable selectTestPapers()
        {
            string sql = "select paper_id,paper_name from galrilix_exam_paperinfo";
            return DBHelper.DoDataTable(sql);
        }

        /// <summary>
        /// 通过试卷ID查询题目类型
        /// </summary>
        /// <returns>返回一个table</returns>
        public static DataTable SelectTestPaperTypes()
        {
            string sql = "select distinct tm_type from galrilix_exam_regularpaper where PAPER_ID=" + PublicProperty.PaperID;
            return DBHelper.DoDataTable(sql);
        }
        public static DataTable SelectZZZJTypes()
        {
            DataTable dt=new DataTable();
            string str="";
            for (int i=0;i<AB_QuestionsList.optionList.Count;i++)
            {
                // The first type has no leading comma, so two types A and B give 'A','B'.
                if (i==0)
                {
                    str = str + "'" + Escape(AB_QuestionsList.optionList[i].OptionsType) + "'";
                }
                else
                {
                    str = str + ",'" + Escape(AB_QuestionsList.optionList[i].OptionsType) + "'";
                }
            }
            // With an empty option list the clause reads in (), which SQLite accepts and which
            // matches no rows.
            string sql = "select distinct tm_type from galrilix_tmdetail where tm_type in (" + str + ")";
            return DBHelper.DoDataTable(sql);
        }

        /// <summary>
        /// 通过题目类型查询个数 一次题库练习
        /// </summary>
        public static int SelectTheTypeQuestionCount(string type_id, int paperid)
        {
            // Counts ordinary questions of one type in the given paper; rows with tm_istg 1 are
            // left out.
            string sql = "select count(*) from galrilix_exam_regularpaper where tm_type='" + Escape(type_id) + "' and paper_id="+paperid+" and tm_istg!=1";
            return Convert.ToInt32(DBHelper.DoExecuteScalar(sql));
        }

        public static int SelectZZZJTypeQuestionCount(string type_id)
        {
            // Same count over the whole galrilix_tmdetail bank, with no paper filter.
            string sql = "select count(*) from galrilix_tmdetail where tm_type='" + Escape(type_id) + "' and   tm_istg!=1";
            return Convert.ToInt32(DBHelper.DoExecuteScalar(sql));
        }


        /// <summary>
        /// 试卷显示题目个数
        /// </summary>
        /// <param name="type_id"></param>
        /// <returns></returns>
        public static int SelectPaperQuestionsCount(string type_id)
        {
            // Like SelectTheTypeQuestionCount, but the paper comes from PublicProperty.PaperID.
            string sql = "select count(*) from galrilix_exam_regularpaper where tm_istg!='1' and paper_id=" + PublicProperty.PaperID + " and tm_type='"+Escape(type_id)+"'";
            return Convert.ToInt32(DBHelper.DoExecuteScalar(sql));
        }
        /// <summary>
        /// 通过试卷ID和参数查询出所有题目类型
        /// </summary>
        /// <param name="tm_type"></param>
        /// <returns></returns>
        public static DataTable SelectTestPaperQuestion(string tm_type)
        {
            string sql = "select * from galrilix_exam_regularpaper where tm_istg!='1' and paper_id=" + PublicProperty.PaperID + " and tm_type='" + Escape(tm_type) + "' ";
            return DBHelper.DoDataTable(sql);
        }
        /// <summary>
        /// 查询普通题目集合
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectTestQuestion()
        {
            DataTable t = null;
            DataTable tq = null;
            // Rows are gathered type by type in the order the distinct types are returned, so all
            // questions of one type stay together.
            DataTable dtq = SelectTestPaperTypes();
            string id_type = null;
            for (int i = 0; i < dtq.Rows.Count; i++)
            {
                id_type = dtq.Rows[i]["tm_type"].ToString();
                t = SelectTestPaperQuestion(id_type);
                // The first table is copied to carry its columns, and later rows are imported into
                // it; 3 rows of type A and then 2 of type B give 5 rows.
                if (tq == null)
                {
                    tq = t.Copy();
                }
                else
                {
                    foreach (DataRow row in t.Rows)
                    {
                        tq.ImportRow(row);
                    }
                }
            }
            // Stays null when the paper has no types.
            return tq;
        }
        /// <summary>
        /// 查询试卷的答题时间
        /// </summary>
        /// <returns></returns>
        public static string SelectPaperTimer()
        {
            string sql = "SELECT paper_time FROM galrilix_exam_paperinfo WHERE paper_id=" + PublicProperty.PaperID;
            // The time is returned as text, as stored.
            return Convert.ToString(DBHelper.DoExecuteScalar(sql));
        }
        /// <summary>
        /// 插入考试成绩信息
        /// </summary>
        /// <returns></returns>
        public static bool InsertMark()
        {
            SQLiteCommand sqlCmd = new SQLiteCommand();
            sqlCmd.Connection = DBHelper.Con;
            // The ? placeholders are filled in the order the parameters are added, so the Add
            // calls must follow this column list; values come from static AB_ExamMark fields.
            sqlCmd.CommandText = "insert into galrilix_exam_mark (paper_id,exam_begintime,exam_tmptime,mark_atime,mark_mark) values (?,?,?,?,?)";
            sqlCmd.Parameters.Add("paper_id", DbType.String);
            sqlCmd.Parameters.Add("exam_begintime", DbType.String);
            sqlCmd.Parameters.Add("exam_tmptime", DbType.String);
            sqlCmd.Parameters.Add("mark_atime", DbType.String);
            sqlCmd.Parameters.Add("mark_mark", DbType.String);
            sqlCmd.Parameters["paper_id"].Value = AB_ExamMark.PaperID;
            sqlCmd.Parameters["exam_begintime"].Value = AB_ExamMark.BeginTime;
            sqlCmd.Parameters["exam_tmptime"].Value = AB_ExamMark.TmpTime;
            sqlCmd.Parameters["mark_atime"].Value = AB_ExamMark.ATime;
            sqlCmd.Parameters["mark_mark"].Value = AB_ExamMark.Mark;
            return DBHelper.DoDataUpade(sqlCmd);
        }
        /// <summary>
        /// 查询材料题
        /// </summary>
        /// <param name="tm_tmid"></param>
        /// <returns></returns>
        public static DataTable SelectZTTheQuestion(int tm_tmid)
        {
            // Fetches the material rows, those with tm_istg '1', that share the given tm_tmid in
            // the paper table.
            string sql = "select * from galrilix_exam_regularpaper where tm_istg='1' and tm_tmid='" + tm_tmid + "'";
            return DBHelper.DoDataTable(sql);
        }
        public static DataTable SelectZZZJZTTheQuestion(int tm_tmid)
        {
            // Same lookup in the galrilix_tmdetail bank.
            string sql = "select * from galrilix_tmdetail where tm_istg='1' and tm_tmid='" + tm_tmid + "'";
            return DBHelper.DoDataTable(sql);
        }
    }
}
