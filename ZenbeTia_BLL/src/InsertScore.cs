/*
 * Stores and reads practice score records in galrilix_statisticalanalysis, and saves per-type
 * scores in galrilix_tmtype. Records are split by sa_qid: the "zzzj" module writes '1' and "mnks"
 * writes '2', as chosen by PublicProperty.MoKuai in InsertMNKSScore. Each select method reads back
 * the ten newest rows of one of those two ids. Inserts and deletes build an SQLiteCommand on the
 * shared DBHelper.Con and hand it to DBHelper.DoDataUpade, whose bool becomes the method's result.
 * UpdateSocore runs one update per list item inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeTia_DAL;
using ZenbeTia_BEL;
using System.Data.SQLite;
using System.Data;
using System.Data.Common;

namespace ZenbeTia_BLL
{
    public class InsertScore
    {
        public static DataTable SelectStatisticalAnalysis()
        {
            // Reads the sa_qid '1' history, newest sa_datatime first, capped at ten rows; the
            // concatenated number 1 becomes the literal '1'.
            string sql = "select sa_id,sa_allquestionscount,sa_truequestionscount,sa_falsequestionscount,sa_correctproportion,sa_datatime from galrilix_statisticalanalysis where sa_qid='"+1+"' order by sa_datatime desc  limit 10";
            return DBHelper.DoDataTable(sql);
        }

        public static bool InsertMNKSScore(AB_Score abs)
        {
            SQLiteCommand sqlcmd = new SQLiteCommand();
            sqlcmd.Connection = DBHelper.Con;
            // The module flag picks the sa_qid written with the row: "mnks" writes '2' and "zzzj"
            // writes '1'. For any other value neither branch sets CommandText or parameters before
            // the command is passed on.
            if (PublicProperty.MoKuai == "mnks")
            {
                sqlcmd.CommandText = "insert into galrilix_statisticalanalysis (sa_allquestionscount,sa_truequestionscount,sa_falsequestionscount,sa_correctproportion,sa_datatime,sa_qid,sa_papername) values (?,?,?,?,?,'2',?)";
                // The ? placeholders are filled in the order the parameters are added, so these
                // Add calls must follow the column list in the insert; every value is sent as a
                // string.
                sqlcmd.Parameters.Add("sa_allquestionscount", DbType.String);
                sqlcmd.Parameters.Add("sa_truequestionscount", DbType.String);
                sqlcmd.Parameters.Add("sa_falsequestionscount", DbType.String);
                sqlcmd.Parameters.Add("sa_correctproportion", DbType.String);
                sqlcmd.Parameters.Add("sa_datatime", DbType.String);
                sqlcmd.Parameters.Add("sa_papername", DbType.String);
                sqlcmd.Parameters["sa_allquestionscount"].Value = abs.AllQuestionsCount;
                sqlcmd.Parameters["sa_truequestionscount"].Value = abs.TrueQuestionsCount;
                sqlcmd.Parameters["sa_falsequestionscount"].Value = abs.FalseQuestionsCount;
                sqlcmd.Parameters["sa_correctproportion"].Value = abs.CorrectProportion;
                sqlcmd.Parameters["sa_datatime"].Value = abs.Time;
                // The paper name comes from the static AB_Score.TestPaperName rather than from
                // abs, so it must be set before this call.
                sqlcmd.Parameters["sa_papername"].Value = AB_Score.TestPaperName;
            }
            else
            {
                if (PublicProperty.MoKuai == "zzzj")
                {
                    sqlcmd.CommandText = "insert into galrilix_statisticalanalysis (sa_allquestionscount,sa_truequestionscount,sa_falsequestionscount,sa_correctproportion,sa_datatime,sa_qid,sa_papername) values (?,?,?,?,?,'1',?)";
                    sqlcmd.Parameters.Add("sa_allquestionscount", DbType.String);
                    sqlcmd.Parameters.Add("sa_truequestionscount", DbType.String);
                    sqlcmd.Parameters.Add("sa_falsequestionscount", DbType.String);
                    sqlcmd.Parameters.Add("sa_correctproportion", DbType.String);
                    sqlcmd.Parameters.Add("sa_datatime", DbType.String);
                    sqlcmd.Parameters.Add("sa_papername", DbType.String);
                    sqlcmd.Parameters["sa_allquestionscount"].Value = abs.AllQuestionsCount;
                    sqlcmd.Parameters["sa_truequestionscount"].Value = abs.TrueQuestionsCount;
                    sqlcmd.Parameters["sa_falsequestionscount"].Value = abs.FalseQuestionsCount;
                    sqlcmd.Parameters["sa_correctproportion"].Value = abs.CorrectProportion;
                    sqlcmd.Parameters["sa_datatime"].Value = abs.Time;
                    sqlcmd.Parameters["sa_papername"].Value = AB_Score.TestPaperName;
                }
            }

            return DBHelper.DoDataUpade(sqlcmd);
        }
        public static DataTable SelectMNKSStatisticalAnalysis()
        {

            // Same as SelectStatisticalAnalysis but for sa_qid '2', and it also returns
            // sa_papername.
            string sql = "select sa_id,sa_allquestionscount,sa_truequestionscount,sa_falsequestionscount,sa_correctproportion,sa_datatime,sa_papername from galrilix_statisticalanalysis where sa_qid='"+2+"' order by sa_datatime desc  limit 10";
            return DBHelper.DoDataTable(sql);
        }

        public static bool DeleteStatisticalID(int id)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = DBHelper.Con;
            // Removes the single row with this sa_id.
            cmd.CommandText = "delete from galrilix_statisticalanalysis where sa_id=?";
            cmd.Parameters.Add("sa_id", DbType.Int32);
            cmd.Parameters["sa_id"].Value = id;
            return DBHelper.DoDataUpade(cmd);
            
        }
        public static bool DeleteStatistialALL(string id)
        {
            SQLiteCommand cmd = new SQLiteCommand();
            cmd.Connection = DBHelper.Con;
            // Removes the whole history of one module, e.g. id "2" clears every mnks record.
            cmd.CommandText = "delete from galrilix_statisticalanalysis where sa_qid=?";
            cmd.Parameters.Add("sa_qid", DbType.String);
            cmd.Parameters["sa_qid"].Value = id;
            return DBHelper.DoDataUpade(cmd);
        }
        //修改分数
        public static bool UpdateSocore(List<AB_Topic> list)
        {
            DbTransaction transaction = null;
            try
            {
                // One command is reused for every item; clearing its parameters on each pass keeps
                // exactly two bound values per update.
                SQLiteCommand comm = new SQLiteCommand(DBHelper.Con);
                transaction = DBHelper.Con.BeginTransaction();
                for (int i = 0; i < list.Count; i++)
                {
                    string sql;
                    sql = "update galrilix_tmtype set tmform_score=? where tmform_name=?";
                    comm.CommandText = sql;
                    comm.Parameters.Clear();
                    // A null score or name is sent as an empty string. A name that matches no row
                    // updates nothing and still counts as success.
                    comm.Parameters.AddWithValue("tmform_score", list[i].T_Scorer ?? "");
                    comm.Parameters.AddWithValue("tmform_name", list[i].T_TypeName ?? "");
                    comm.ExecuteNonQuery();
                }
                // All updates are committed together; an empty list commits nothing and returns
                // true.
                transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure before the commit makes the method return false instead of throwing.
                return false;
            }
            finally
            {
                //未提交的修改在这里撤销
                if (transaction != null)
                {
                    transaction.Dispose();
                }
            }
        }
    }
}
