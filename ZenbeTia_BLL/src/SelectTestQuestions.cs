/*
 * Runs read-only queries on galrilix_tmdetail for browsing and practice. These return questions
 * under a knowledge-tree node, questions filtered by type and difficulty, single questions by id,
 * a sample of rows, and a count of objective questions. The list queries leave out rows with
 * tm_istg='1', which are fetched separately by tm_tmid.
 */
using ZenbeTia_BEL;
using ZenbeTia_DAL;
using System;
using System.Data;
using System.Text;

namespace ZenbeTia_BLL
{
    public class SelectTestQuestions
    {
        //从数据库中托查询出所有条件符合的题
        public static DataTable SelectDirTestQuestions(int td_id)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("select tm_id,tm_mark,tm_content,tm_type,tm_select0,tm_select1,tm_select2,tm_select3,");
            builder.Append("tm_select4,tm_select5,tm_select6,tm_select7,tm_select8,tm_select9,tm_answer,tm_explain, ");
            builder.Append("tm_basetx,tm_istg,tm_tmid from galrilix_tmdetail where tm_istg !='1' ");
            // A td_id of 0 means no tree filter. Otherwise the id is matched between commas, so
            // td_id 5 matches ",3,5," but not ",15,".
            if (td_id != 0)
            {
                builder.Append(" and tree_road like '%," + td_id + ",%'");
            }
            return DBHelper.DoDataTable(builder.ToString());
        }

        /// <summary>
        /// The value "全部" for type or difficulty drops that filter. treeRoad is appended as-is
        /// after like, so the caller must pass a complete SQL pattern, quotes included.
        /// </summary>
        public static DataTable SelectDirTestQuestions(string type, string difficulty, string treeRoad)
        {
            string sql = "";
            if (type == "全部" && difficulty == "全部")
            {
                sql = "select * from galrilix_tmdetail where tm_istg!=1 and tree_road like " + treeRoad;
            }
            else if (type == "全部" && difficulty != "全部")
            {
                sql = "select * from galrilix_tmdetail where tm_istg!=1 and tm_difficulty='" + EscapeSqlValue(difficulty) + "' and tree_road like " + treeRoad;
            }
            else if (type != "全部" && difficulty == "全部")
            {
                sql = "select * from galrilix_tmdetail where tm_istg!=1 and tm_type='" + EscapeSqlValue(type) + "' and tree_road like " + treeRoad;
            }
            else if (type != "全部" && difficulty != "全部")
            {
                sql = "select * from galrilix_tmdetail where tm_istg!=1 and tm_type='" + EscapeSqlValue(type) + "' and tm_difficulty='" + EscapeSqlValue(difficulty) + "' and tree_road like " + treeRoad;
            }
            var Properties = PublicProperty.Properties;
            if (Properties == "0")
            {
                sql += " and tm_registered='0'";
            }

            return DBHelper.DoDataTable(sql);
        }

        //查询单个题
        public static DataTable SelectZTTheQuestion(int tm_tmid)
        {
            //只查询这一道题
            string sql = "select * from galrilix_tmdetail where tm_istg='1' and tm_tmid='" + tm_tmid + "'";
            return DBHelper.DoDataTable(sql);
        }

        //查询单个题
        public static DataTable SelectTheQuestion(int id)
        {
            //只查询这一道题
            string sql = "select * from galrilix_tmdetail where tm_id=" + id;
            return DBHelper.DoDataTable(sql);
        }
        //统计检查前一百道题的情况
        public static DataTable SelectdistinctQuestions()
        {
            // No order by is given, so SQLite decides which 100 rows come back.
            string sql = "select distinct * from galrilix_tmdetail  limit 100";
            return DBHelper.DoDataTable(sql);
        }

        //统计所有题的数量
        public static int SelectAllQuestionCount()
        {
            // Counts objective questions only, and unlike the list queries it does not exclude
            // rows with tm_istg='1'.
            string sql = "select count(*) from galrilix_tmdetail where  tm_basetx in ('单选题','多选题','判断题')";
            return Convert.ToInt32(DBHelper.DoExecuteScalar(sql));
        }

        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

    }

}
