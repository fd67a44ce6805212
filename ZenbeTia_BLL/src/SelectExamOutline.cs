/*
 * Reads exam outline entries from galrilix_outlinedirectory: either every entry with content,
 * ordered by tree_pre, or one entry looked up by tree_id.
 */
using ZenbeTia_DAL;
using System.Data;

namespace ZenbeTia_BLL
{
    public class SelectExamOutline
    {
        public static DataTable SelelctAllExam()
        {
            // Rows with an empty dg_content are left out.
            string sql = "select tree_id,tree_pre,tree_fieldname,dg_title,dg_content " +
                                "from galrilix_outlinedirectory where dg_content !='' order by tree_pre";
            return DBHelper.DoDataTable(sql);
        }

        public static DataTable SelelctOneExam(int id)
        {
            string sql = "select tree_id,tree_pre,tree_fieldname,dg_title,dg_content " +
                                 "from galrilix_outlinedirectory where tree_id=" + id;
            return DBHelper.DoDataTable(sql);
        }
    }
}
