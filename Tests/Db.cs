/*
 * Base class for every test class. Its constructor wipes the SQLite tables and the static session
 * state. Its helpers run SQL on DBHelper's shared connection and seed questions. xUnit builds a
 * new instance for each test, so the wipe runs before every test. The assembly attribute turns off
 * parallel runs, so no two tests touch those statics at once.
 */
using System.Data.SQLite;
using Xunit;
using ZenbeTia_BEL;
using ZenbeTia_DAL;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenbeTia.Tests
{
    /// <summary>
    /// Empties every table of the test database (made from the shipped schema by DBHelper) and the
    /// shared session state before each test.
    /// </summary>
    public abstract class DbTest
    {
        protected DbTest()
        {
            // Clearing sqlite_sequence resets the autoincrement counters, so the first row a test
            // inserts gets id 1 again. Tests that insert papers and then use paper id 1 rely on
            // this.
            Exec("delete from galrilix_tree; delete from galrilix_tmdetail; delete from galrilix_tmtype; delete from galrilix_worongquestion;"
                + "delete from galrilix_statisticalanalysis; delete from galrilix_exam_paperinfo; delete from galrilix_exam_regularpaper;"
                + "delete from galrilix_exam_mark; delete from galrilix_outlinedirectory; delete from ab_testpaper;"
                + "delete from sqlite_sequence;");
            AB_QuestionsList.list.Clear();
            AB_QuestionsList.optionList.Clear();
            PublicProperty.kemus.Clear();
            PublicProperty.thecount.Clear();
            PublicProperty.sockerlist.Clear();
            PublicProperty.socker.Clear();
            // "0" is the state in which the tests expect questions with tm_registered "1" to be
            // left out.
            PublicProperty.Properties = "0";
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

        /// <summary>Adds a question to the bank; returns its tm_id.</summary>
        protected static int Question(string basetx, string answer, string road, string type = null, string registered = "0",
            string difficulty = "0.1", int mark = 1, string istg = "", string tmid = "", string content = "q", string select0 = "a")
        {
            // The type falls back to basetx when null. The second and third options are always 'b'
            // and 'c'.
            Exec("insert into galrilix_tmdetail(tm_mark,tm_content,tm_type,tm_select0,tm_select1,tm_select2,tm_answer,tm_basetx,tm_istg,tm_tmid,tree_road,tm_difficulty,tm_registered) values ("
                + mark + ",'" + content + "','" + (type ?? basetx) + "','" + select0 + "','b','c','" + answer + "','" + basetx + "','" + istg + "','" + tmid + "','" + road + "','" + difficulty + "','" + registered + "')");
            // max(tm_id) is taken as the new row's id. This holds as long as no row with a higher
            // id was put in earlier in the test.
            return System.Convert.ToInt32(Scalar("select max(tm_id) from galrilix_tmdetail"));
        }

        /// <summary>Adds a question to an exam paper.</summary>
        protected static void PaperQuestion(int paper, int id, string basetx, string answer, int mark, string istg = "", string tmid = "", string select0 = "a")
        {
            // The content is "q" plus the id, so id 4 gets "q4". An empty select0 also blanks the
            // second and third options, giving a question with no options.
            Exec("insert into galrilix_exam_regularpaper(paper_id,tm_id,tm_mark,tm_content,tm_type,tm_select0,tm_select1,tm_select2,tm_answer,tm_basetx,tm_istg,tm_tmid) values ("
                + paper + "," + id + "," + mark + ",'q" + id + "','" + basetx + "','" + select0 + "','" + (select0 == "" ? "" : "b") + "','" + (select0 == "" ? "" : "c") + "','" + answer + "','" + basetx + "','" + istg + "','" + tmid + "')");
        }
    }
}
