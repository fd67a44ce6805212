/*
 * Manages the wrong question list in galrilix_worongquestion, whose ctk_tmid values point to tm_id
 * in galrilix_tmdetail. It reads the linked questions, deletes one question's entries or all of
 * them, and counts the entries for a question.
 */
using System;
using System.Linq;
using System.Data;
using ZenbeTia_DAL;
using ZenbeTia_BEL;
using System.Data.SQLite;
using System.Data.Common;

namespace ZenbeTia_BLL
{
    public class SelectWorongQuestions
    {
        public static DataTable SelectWorongquestion()
        {
            // Because the subquery uses in (), a question recorded several times is still returned
            // only once.
            string sql = "select * from galrilix_tmdetail where tm_id in  (select distinct ctk_tmid from galrilix_worongquestion)";
            return DBHelper.DoDataTable(sql);
        }
        public static bool DeleteWorongQuestion(int id)
        {
            SQLiteCommand sqlCmd = new SQLiteCommand();
            sqlCmd.Connection = DBHelper.Con;
            // Removes every entry for that question, not just one.
            sqlCmd.CommandText = "delete from  galrilix_worongquestion where ctk_tmid=?";
            sqlCmd.Parameters.Add("ctk_tmid", DbType.Int32);
            sqlCmd.Parameters["ctk_tmid"].Value = id;
            return DBHelper.DoDataUpade(sqlCmd);
        }
        public static bool DeleteAllWorong()
        {
            SQLiteCommand sqlCmd = new SQLiteCommand();
            sqlCmd.Connection = DBHelper.Con;
            sqlCmd.CommandText = "delete from  galrilix_worongquestion";
            return DBHelper.DoDataUpade(sqlCmd);
        }
        /// <summary>
        /// 查询错题题库个数
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static int WorontCount(int id)
        {
            // Returns how many entries exist for the question; zero means it is not in the list.
            string sql = "select count(*) from galrilix_worongquestion where ctk_tmid=" + id + "";
            return Convert.ToInt32(DBHelper.DoExecuteScalar(sql));
        }

    }
}
