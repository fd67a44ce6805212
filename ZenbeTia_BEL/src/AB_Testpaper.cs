/*
 * Pairs a user's paper ID with its name as two plain properties with no checks; TP_ID is 0 and the
 * name is null until set.
 */
namespace ZenbeTia_BEL
{
    /// <summary>
    /// 用户试卷表
    /// </summary>
    public class AB_Testpaper
    {
        /// <summary>
        /// 试卷ID
        /// </summary>
        private int tP_ID;
        public int TP_ID
        {
            get { return tP_ID; }
            set { tP_ID = value; }
        }
        private string tP_PaperName;
        /// <summary>
        /// 试卷名有时作为章节报告
        /// </summary>
        public string TP_PaperName
        {
            get { return tP_PaperName; }
            set { tP_PaperName = value; }
        }
    }
}
