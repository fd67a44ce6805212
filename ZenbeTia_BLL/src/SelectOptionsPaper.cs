/*
 * Builds a random exam paper from galrilix_tmdetail, using the type and count entries in
 * AB_QuestionsList.optionList and the subject list in PublicProperty.kemus. For each entry,
 * SelectOptiPaper writes a subject filter into PublicProperty.kemu, which the private query
 * helpers then splice into their SQL, so kemu must be set before either helper runs.
 * PublicProperty.xuanxiang picks the pool: every question ("all") or only those logged in the
 * wrong-question table ("worong"). The per-type results are merged into one table, and their sizes
 * are appended to PublicProperty.thecount.
 */
using ZenbeTia_BEL;
using ZenbeTia_DAL;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace ZenbeTia_BLL
{
    //根据生成试卷命题的类型筛选符合条件的试题
    public class SelectOptionsPaper
    {//从数据库中依次按条件获得试卷的方法
        /// <summary>
        /// Returns null when optionList is empty or when xuanxiang is neither "all" nor "worong".
        /// Any exception is rethrown unchanged.
        /// </summary>
        public static DataTable SelectOptiPaper()
        {
            try
            {
                DataTable onedt = null;
                DataTable dt = null;
                //遍历符合条件的题
                if (PublicProperty.xuanxiang == "all")
                {
                    string type = null;
                    for (int i = 0; i < AB_QuestionsList.optionList.Count; i++)
                    {
                        PublicProperty.kemu = "";
                        type = AB_QuestionsList.optionList[i].OptionsType;
                        // Builds an OR group over all subjects. With kemus ["a","b","c"], the
                        // three passes give " and (tree_road like '%a%' ", then "or tree_road like
                        // '%b%' ", then "or tree_road like '%c%') ", so the bracket closes on the
                        // last item.
                        if (PublicProperty.kemus.Count > 1)
                        {
                            for (int j = 0; j < PublicProperty.kemus.Count; j++)
                            {
                                if (j == 0)
                                {
                                    PublicProperty.kemu = " and (tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%' ";
                                }
                                else if (j > 0 && j < PublicProperty.kemus.Count - 1)
                                {
                                    PublicProperty.kemu += "or tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%' ";
                                }
                                else
                                {
                                    PublicProperty.kemu += "or tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%') ";
                                }

                            }
                        }
                        else
                        {
                            // A single subject gets its own bracketed clause. kemus must hold at
                            // least one item, or kemus[0] throws.
                            PublicProperty.kemu = "and (tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[0]) + "%') ";
                        }

                        onedt = selectallquestions(i, type);
                        if (dt == null)
                        {
                            // The first result is copied to get the column schema, and later
                            // results are imported row by row into that copy.
                            dt = onedt.Copy();
                        }
                        else
                        {
                            foreach (DataRow one in onedt.Rows)
                            {
                                dt.ImportRow(one);
                            }
                        }
                        // thecount is only appended to in this method, so the entry for
                        // optionList[i] lands after whatever the list already held before this
                        // call.
                        PublicProperty.thecount.Add(onedt.Rows.Count);

                    }
                }
                else if (PublicProperty.xuanxiang == "worong")
                {
                    string type = null;
                    for (int i = 0; i < AB_QuestionsList.optionList.Count; i++)
                    {
                        type = AB_QuestionsList.optionList[i].OptionsType;
                        if (PublicProperty.kemus.Count > 1)
                        {
                            for (int j = 0; j < PublicProperty.kemus.Count; j++)
                            {
                                if (j == 0)
                                {
                                    PublicProperty.kemu = "and (tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%' ";
                                }
                                else if (j > 0 && j < PublicProperty.kemus.Count - 1)
                                {
                                    PublicProperty.kemu += "or tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%' ";
                                }
                                else
                                {
                                    PublicProperty.kemu += "or tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%') ";
                                }

                            }
                        }
                        else
                        {
                            PublicProperty.kemu = "and (tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[0]) + "%') ";
                        }

                        // Uses the same subject filter as the "all" branch, but takes questions
                        // only from the wrong-question pool.
                        onedt = selectworongquestions(i, type);
                        if (dt == null)
                        {
                            dt = onedt.Copy();
                        }
                        else
                        {
                            foreach (DataRow one in onedt.Rows)
                            {
                                dt.ImportRow(one);
                            }
                        }
                        PublicProperty.thecount.Add(onedt.Rows.Count);

                    }
                }
                return dt;
            }
            catch (Exception)
            {

                throw;
            }
        }

        //按题的答题知识树方向查询错题库里面的题
        private static DataTable selectworongquestions(int i, string type)
        {
            StringBuilder builder = new StringBuilder();
            string Properties = "";

            // A Properties value of "0" restricts the query to rows with tm_registered='0'; any
            // other value adds no filter.
            if (PublicProperty.Properties == "0")
            {
                Properties = " and tm_registered='0'";
            }

            // Random order plus a limit picks OptionsCount questions at random. If fewer questions
            // match, all of the matching ones are returned.
            builder.Append("select * from galrilix_tmdetail where tm_istg!='1' and tm_type='" + EscapeSqlValue(type) + "' " + Properties + " and tm_id in (select ctk_tmid from galrilix_worongquestion) " + PublicProperty.kemu + " order by random() limit " + AB_QuestionsList.optionList[i].OptionsCount);
            return DBHelper.DoDataTable(builder.ToString());
        }

        //按题的答题知识树方向查询各类题型的题
        private static DataTable selectallquestions(int i, string type)
        {
            StringBuilder builder = new StringBuilder();
            string Properties = "";

            if (PublicProperty.Properties == "0")
            {
                Properties = " and tm_registered='0'";
            }

            // Rows with tm_istg='1' are excluded. kemu already begins with "and", so it can follow
            // the where clause directly.
            builder.Append("select * from galrilix_tmdetail where tm_istg!='1' " + PublicProperty.kemu + "  and tm_type ='" + EscapeSqlValue(type) + "' " + Properties + "  order by random() limit " + AB_QuestionsList.optionList[i].OptionsCount);
            return DBHelper.DoDataTable(builder.ToString());
        }

        /// <summary>
        /// Counts objective questions of one type under the single subject kemus[j], using the pool
        /// chosen by xuanxiang and the same tm_registered rule as the paper queries. It returns 0
        /// for any other xuanxiang value. Unlike the paper queries, it matches one subject rather
        /// than the OR group.
        /// </summary>
        public static int selecttypequestioncount(int i, string type, int j)
        {
            StringBuilder builder = new StringBuilder();
            int result = 0;
            if (PublicProperty.xuanxiang == "all")
            {
                builder.Append("select count(*) from galrilix_tmdetail where tm_istg!='1' and tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%' and tm_type ='" + EscapeSqlValue(type) + "'  and tm_basetx in('单选题','多选题','判断题')");
                var Properties = PublicProperty.Properties;
                if (Properties == "0")
                {
                    builder.Append(" and tm_registered='0'");
                }
                result = Convert.ToInt32(DBHelper.DoExecuteScalar(builder.ToString()));
            }
            else if (PublicProperty.xuanxiang == "worong")
            {
                builder.Append("select count(*) from galrilix_tmdetail where tm_istg!='1' and tree_road like '%" + EscapeSqlValue(PublicProperty.kemus[j]) + "%' and tm_id in(select ctk_tmid from galrilix_worongquestion ) and tm_type='" + EscapeSqlValue(type) + "'  and tm_basetx in('单选题','多选题','判断题')");

                var Properties = PublicProperty.Properties;
                if (Properties == "0")
                {
                    builder.Append(" and tm_registered='0'");
                }
                result = Convert.ToInt32(DBHelper.DoExecuteScalar(builder.ToString()));
            }
            return result;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSqlValue(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        public static DataTable dt = null;
        public static DataTable newdt = null;
    }
}
