/*
 * Declares two row types: AB_Subjects describes a module by its text ID, its name and the entry
 * address used to open it, and AB_Topic describes a question type by its integer ID and type name.
 * Both only store values, and TMID is text while T_ID is an integer.
 */
namespace ZenbeTia_BEL
{
    /// <summary>
    /// 模块内容表
    /// </summary>
    public class AB_Subjects
    {
        private string tMID;
        public string TMID
        {
            get { return tMID; }
            set { tMID = value; }
        }

        private string tMName;
        /// <summary>
        /// 模块名
        /// </summary>
        public string TMName
        {
            get { return tMName; }
            set { tMName = value; }
        }
        private string tMRoad;
        /// <summary>
        /// 模块打开时的入口地址
        /// </summary>
        public string TMRoad
        {
            get { return tMRoad; }
            set { tMRoad = value; }
        }
    }
    public class AB_Topic
    {
        private int t_ID;
        /// <summary>
        /// 试题类型ID
        /// </summary>
        public int T_ID
        {
            get { return t_ID; }
            set { t_ID = value; }
        }
        private string t_TypeName;

        public string T_TypeName
        {
            get { return t_TypeName; }
            set { t_TypeName = value; }
        }
        /// <summary>
        /// Kept as one string, so the split between difficulty levels has to be parsed by whoever
        /// reads it.
        /// </summary>
        private string t_Scorer;
        /// <summary>
        /// 每个试题难度等级占比情况
        /// </summary>
        public string T_Scorer
        {
            get { return t_Scorer; }
            set { t_Scorer = value; }
        }
    }
}
