using System.Data.SQLite;
using Xunit;
using ZenbeTia_DAL;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenbeTia.Tests
{
    /// <summary>
    /// Empties every table of the test database (made from the shipped schema) before each test.
    /// </summary>
    public abstract class DbTest
    {
        protected DbTest()
        {
            Exec("delete from galrilix_tree; delete from galrilix_tmdetail; delete from galrilix_tmtype; delete from galrilix_worongquestion;"
                + "delete from galrilix_statisticalanalysis; delete from galrilix_exam_paperinfo; delete from galrilix_exam_regularpaper;"
                + "delete from galrilix_exam_mark; delete from galrilix_outlinedirectory; delete from ab_testpaper;");
        }

        protected static void Exec(string sql)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(sql, DBHelper.Con))
            {
                cmd.ExecuteNonQuery();
            }
        }

        protected static object Scalar(string sql)
        {
            return DBHelper.DoExecuteScalar(sql);
        }
    }
}
