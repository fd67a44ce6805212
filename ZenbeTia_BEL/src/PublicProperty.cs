/*
 * Acts as a process-wide store of state shared between screens: question tables, the current
 * paper's ID and question count, module and tree selection, and flags that steer navigation. Every
 * member is static, so one write is seen by all readers and values persist until overwritten. The
 * DataTable members start as null and the lists start empty.
 */
using System.Collections.Generic;
using System.Data;

namespace ZenbeTia_BEL
{
    /// <summary>
    /// 在复制题或卷大纲时需要存储一些信息，这个类主要登记这些信息
    /// </summary>
    public class PublicProperty
    {
        /// <summary>
        /// Null until a caller assigns a table, so readers have to check for null before using it,
        /// as with the table on the next line.
        /// </summary>
        public static DataTable dtOneQuestion = null;

        public static DataTable dtWorongQuestion = null;

        /// <summary>
        /// 单选题
        /// </summary>
        private static DataTable _dtquestion;

        public static DataTable dtquestion
        {
            get { return _dtquestion; }
            set { _dtquestion = value; }
        }

        /// <summary>
        /// 多选题
        /// </summary>
        private static DataTable _dtoptionsquestion;

        public static DataTable dtoptionsquestion
        {
            get { return _dtoptionsquestion; }
            set { _dtoptionsquestion = value; }
        }
        public static List<string> kemus = new List<string>();
        //记录答错的问题ID
        public static List<int> WeiDaQuestion = new List<int>();
        /// <summary>
        /// 存储试卷的题目列表
        /// </summary>
        private static DataTable simulationTest;

        /// <summary>
        /// Paired with SimulationType, which holds the per-type totals and counts for the same
        /// paper; replacing one without the other leaves the two describing different papers.
        /// </summary>
        public static DataTable SimulationTest
        {
            get { return simulationTest; }
            set { simulationTest = value; }
        }

        /// <summary>
        /// 存储试卷的每个类型题的总分和个数
        /// </summary>
        private static DataTable simulationType;

        public static DataTable SimulationType
        {
            get { return simulationType; }
            set { simulationType = value; }
        }

        /// <summary>
        /// 否关闭选项面板时也就是为true则不会显示下一题而是退出指导规则页面，假如是false则未在选择状态而是显示下一题
        /// </summary>
        public static bool ysmoni = false;
        /// <summary>
        /// 是为在关闭报告页面打印的时候使用
        /// </summary>
        public static List<AB_Score> socker = new List<AB_Score>();
        /// <summary>
        /// 医生的类名
        /// </summary>
        private static string _xuanxiang;

        /// <summary>
        /// A class name kept as text; nothing here checks that it names a class that exists.
        /// </summary>
        public static string xuanxiang
        {
            get { return _xuanxiang; }
            set { _xuanxiang = value; }
        }
        /// <summary>
        /// 切题的类名
        /// </summary>
        private static string _kemu;

        /// <summary>
        /// Also a class name kept as text, and separate from the kemus list above: setting one does
        /// not touch the other.
        /// </summary>
        public static string kemu
        {
            get { return _kemu; }
            set { _kemu = value; }
        }
        /// <summary>
        /// 题号，为第几题
        /// </summary>
        private static int questionID;

        /// <summary>
        /// Starts at 0, and nothing here keeps it below PaperQuestionsCount, so callers must check
        /// that range themselves.
        /// </summary>
        public static int QuestionID
        {
            get { return questionID; }
            set { questionID = value; }
        }
        /// <summary>
        /// 试卷的ID
        /// </summary>
        private static int paperID;

        /// <summary>
        /// An integer, while AB_ExamMark.PaperID holds a paper ID as a string, so comparing the two
        /// needs a conversion.
        /// </summary>
        public static int PaperID
        {
            get { return paperID; }
            set { paperID = value; }
        }
        /// <summary>
        /// 试卷的题目数量
        /// </summary>
        private static int paperQuestionsCount;

        public static int PaperQuestionsCount
        {
            get { return paperQuestionsCount; }
            set { paperQuestionsCount = value; }
        }
        /// <summary>
        /// 用窗口来传值
        /// </summary>
        public static List<int> thecount = new List<int>();
        /// <summary>
        /// 大纲的层级关系
        /// </summary>
        public static List<AB_Topic> sockerlist = new List<AB_Topic>();
        /// <summary>
        /// 这个的值用来确定是那一个面板调用，如果为true则是主页面。如果为false则是答题页面。
        /// </summary>
        public static bool ThisMain = false;
        /// <summary>
        /// 模块状态。默认为章节练习，如果为模拟测试则会在界面出栈时做其它操作。
        /// </summary>
        private static string moKuai;

        /// <summary>
        /// Null until first assigned, unlike treeName, which starts with the chapter-practice
        /// label.
        /// </summary>
        public static string MoKuai
        {
            get { return moKuai; }
            set { moKuai = value; }
        }
        /// <summary>
        /// 记录上一个选中的节点
        /// </summary>
        private static string treeValue;

        /// <summary>
        /// Text, null until a selection is first recorded.
        /// </summary>
        public static string TreeValue
        {
            get { return treeValue; }
            set { treeValue = value; }
        }
        /// <summary>
        /// Starts with the chapter-practice label, so readers see that name before any tree node is
        /// chosen.
        /// </summary>
        public static string treeName = "章节练习";
       /// <summary>
       /// A string holding "0" rather than an int, so numeric checks need parsing:
       /// int.Parse(Properties) gives 0 before any caller changes it.
       /// </summary>
       public static string Properties="0";
    }
}
