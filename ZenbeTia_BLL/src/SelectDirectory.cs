/*
 * Reads directory tree rows as DataTables through DBHelper.DoDataTable: the question bank tree
 * from galrilix_tree, and the outline directory either whole or by id.
 */
using System;
using System.Linq;
using ZenbeTia_DAL;
using System.Data;

namespace ZenbeTia_BLL
{
    public class SelectDirectory
    {
        public static DataTable SelecTestDirectory()
        {
            try
            {
                // Only rows whose tree_class is the question bank label, ordered by
                // TREE_RESERVETXT.
                string sql = "select tree_id,tree_pre,tree_road,tree_fieldname,tree_des from galrilix_tree where tree_class='题库管理' order by TREE_RESERVETXT ";
                return DBHelper.DoDataTable(sql);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception unchanged, so callers see any database error.
                throw;
            }
        }
        
        /// <summary>
        /// 表格目录
        /// </summary>
        /// <returns></returns>
        public static DataTable SelectOuelineDirectory()
        {
            string sql = "select tree_id,tree_pre,tree_road,tree_fieldname from galrilix_outlinedirectory";
            return DBHelper.DoDataTable(sql);
        }
        /// <summary>
        /// 按ID查询目录
        /// </summary>
        /// <param name="treeId"></param>
        /// <returns></returns>
        public static DataTable SelectOneOuelineDirectory(int treeId)
        {
            // treeId is an int, so it is appended as a bare number.
            string sql = "select tree_id,tree_pre,tree_road,tree_fieldname from galrilix_outlinedirectory where tree_id=" + treeId;
            return DBHelper.DoDataTable(sql); 
        }
    }
}
