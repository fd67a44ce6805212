/*
 * Describes one exam outline entry: an integer ID, a title and body text, plus a reference to the
 * AB_OutlineDirectory node that places the entry in the outline hierarchy.
 */
namespace ZenbeTia_BEL
{
    /// <summary>
    /// 考试大纲表
    /// </summary>
    public class AB_Examoutline
    {
        /// <summary>
        /// 大纲ID
        /// </summary>
        private int o_ID;
        public int O_ID
        {
            get { return o_ID; }
            set { o_ID = value; }
        }
        /// <summary>
        /// 答题指导标题
        /// </summary>
        private string o_Title;
        public string O_Title
        {
            get { return o_Title; }
            set { o_Title = value; }
        }
        /// <summary>
        /// 大纲内容
        /// </summary>
        private string o_Content;
        public string O_Content
        {
            get { return o_Content; }
            set { o_Content = value; }
        }
        /// <summary>
        /// 大纲层级类
        /// </summary>
        private AB_OutlineDirectory outlineDire;
        /// <summary>
        /// Holds the directory object itself rather than its TD_ID, so it is null until assigned
        /// and shares that object with any other holder of the same reference.
        /// </summary>
        public AB_OutlineDirectory OutlineDire
        {
            get { return outlineDire; }
            set { outlineDire = value; }
        }
    }
}
