/*
 * Holds the header values of the exam on screen as static string properties, so every caller in
 * the process reads and writes one shared copy rather than an instance. Each property is a plain
 * get/set over a private static field with no parsing or checks, so the time values stay as text
 * and stay null until some caller assigns them.
 */
namespace ZenbeTia_BEL
{
    /// <summary>
    /// 考试头部的区域信息
    /// </summary>
    public class AB_ExamMark
    {
        private static string paperID;

        public static string PaperID
        {
            get { return paperID; }
            set { paperID = value; }
        }
        private static string beginTime;

        public static string BeginTime
        {
            get { return beginTime; }
            set { beginTime = value; }
        }

        private static string tmpTime;
        /// <summary>
        /// 允许考试时间
        /// </summary>
        public static string TmpTime
        {
            get { return tmpTime; }
            set { tmpTime = value; }
        }
        private static string mark;

        public static string Mark
        {
            get { return mark; }
            set { mark = value; }
        }
        private static string aTime;
        /// <summary>
        /// 已考试时间
        /// </summary>
        public static string ATime
        {
            get { return aTime; }
            set { aTime = value; }
        }
        private static string allTime;
        /// <summary>
        /// 全部考试时间
        /// </summary>
        public static string AllTime
        {
            get { return allTime; }
            set { allTime = value; }
        }
    }
}
