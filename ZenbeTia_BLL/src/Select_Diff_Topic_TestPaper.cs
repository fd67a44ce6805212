/*
 * Loads lookup lists for question types, subjects, difficulty levels, papers and basic types into
 * business objects. Each method opens a reader with DBHelper.DoDateReader, builds one object per
 * row, then closes the reader before returning the list. The direct (string) casts require those
 * columns to hold non-null text, or the read throws. SelectScorer returns the per-type scores that
 * UpdateSocore in InsertScore writes back by type name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenbeTia_BEL;
using ZenbeTia_DAL;
using System.Data.SQLite;

namespace ZenbeTia_BLL
{
    public class Select_Diff_Topic_TestPaper
    {
        public static  List<AB_Topic> SelectTopic()
        {
            List<AB_Topic> tlist = new List<AB_Topic>();
            // The 全部 row is left out, so only real types are listed.
            string sql = "select tmform_id,tmform_name from galrilix_tmtype where tmform_name!='全部'";
            SQLiteDataReader dr = DBHelper.DoDateReader(sql);
            while (dr.Read())
            {
                AB_Topic AT = new AB_Topic();
                AT.T_ID = Convert.ToInt32(dr["tmform_id"]);
                AT.T_TypeName = (string)dr["tmform_name"];
                tlist.Add(AT);
            }
            dr.Close();
            return tlist;
        }


        public static  List<AB_Subjects> SelectSubjects()
        {
            List<AB_Subjects> slist = new List<AB_Subjects>();
            // tree_pre 0 selects only top-level tree nodes; tree_id must be stored as text for the
            // cast.
            string sql = "select tree_id,tree_fieldname,tree_road from galrilix_tree where tree_pre=0";
            SQLiteDataReader dr = DBHelper.DoDateReader(sql);
            while (dr.Read())
            {
                AB_Subjects ASUB = new AB_Subjects();
                ASUB.TMID = (string)dr["tree_id"];
                ASUB.TMName = (string)dr["tree_fieldname"];
                ASUB.TMRoad = (string)dr["tree_road"];
                slist.Add(ASUB);
            }
            dr.Close();
            return slist;
        }

        public static  List<AB_Difficulty> SelectDifficulty()
        {
            List<AB_Difficulty> dlist = new List<AB_Difficulty>();
            // Empty difficulty values are skipped and duplicates collapsed.
            string sql = "select distinct tm_difficulty from galrilix_tmdetail where tm_difficulty !=''";
            SQLiteDataReader dr = DBHelper.DoDateReader(sql);
            // A synthetic 全部 entry is always placed first, ahead of the levels read from the
            // table.
            AB_Difficulty ADD = new AB_Difficulty();
            ADD.D_Difficultylevel = "全部";
            dlist.Add(ADD);
            while (dr.Read())
            {
                ADD = new AB_Difficulty();
                ADD.D_Difficultylevel = (string)dr["tm_difficulty"];
                dlist.Add(ADD);
            }
            dr.Close();
            return dlist;
        }


        public static  List<AB_Testpaper> SelectTestPaper()
        {
           
            List<AB_Testpaper> testpaper = new List<AB_Testpaper>();
            string sql = "select TP_ID,TP_PaperName from ab_testpaper";
            SQLiteDataReader dr = DBHelper.DoDateReader(sql);
            while (dr.Read())
            {
                AB_Testpaper model = new AB_Testpaper();
                model.TP_ID =Convert.ToInt32(dr["TP_ID"]);
                model.TP_PaperName = (string)dr["TP_PaperName"];
               
                testpaper.Add(model);

            }

            dr.Close();
            return testpaper;
           
        }

        public static List<AB_BasisTopic> SelectBasisTopic()
        {
            List<AB_BasisTopic> bt = new List<AB_BasisTopic>();
            // One entry per distinct TMFORM_BASIC value.
            string sqlstr = "select distinct TMFORM_BASIC from galrilix_tmtype";
            SQLiteDataReader dr = DBHelper.DoDateReader(sqlstr);
            while (dr.Read())
            {
                AB_BasisTopic bts = new AB_BasisTopic();
                bts.BT_TypeName = (string)dr["TMFORM_BASIC"];
                bt.Add(bts);
            }
            dr.Close();
            return bt;
        }


        public static List<AB_Topic> SelectScorer()
        {
            List<AB_Topic> tlist = new List<AB_Topic>();
            string sql = "select tmform_id,tmform_name,tmform_score from galrilix_tmtype where tmform_name!='全部'";
            SQLiteDataReader dr = DBHelper.DoDateReader(sql);
            while (dr.Read())
            {
                AB_Topic AT = new AB_Topic();
                AT.T_ID =Convert.ToInt32(dr["tmform_id"]);
                AT.T_TypeName = (string)dr["tmform_name"];
                // Convert.ToString turns a NULL score into an empty string instead of throwing.
                AT.T_Scorer = Convert.ToString(dr["tmform_score"]);
                tlist.Add(AT);
            }
            dr.Close();
            return tlist;
        }

        
    }
}
