/*
 * Helpers over the question table held in PublicProperty.dtquestion, plus a shared static question
 * index.
 */
using ZenbeTia_BEL;
using ZenbeTia_DAL;
using System.Data.SQLite;
using System.Data.Common;

namespace ZenbeTia_BLL
{
    public class TmdetailQuestion
    {
        public static int questionid = 0;
        

        public static int CAL_QuestionCount()
        {
            int count = 0;
            // Counts rows whose tm_istg is not "1"; 10 rows with 2 marked "1" give 8.
            for (int i = 0; i < PublicProperty.dtquestion.Rows.Count; i++)
            {
                if (PublicProperty.dtquestion.Rows[i]["tm_istg"].ToString() != "1")
                {
                    count++;
                }
            }
            return count;
        }
        public static int CAL_QuestionQ_ID(int Q_ID)
        {
            // Returns the next index, e.g. 4 gives 5.
            return Q_ID + 1;
        }
    }
}
