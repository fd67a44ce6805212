/*
 * Keeps the session's question state in two static lists shared by the whole process, and defines
 * AB_HaveTheQuestions, the per-question record stored in one of them. Each record keeps the
 * correct option and the option chosen so far side by side, so a question's state can be read by
 * comparing the two.
 */
using System.Collections.Generic;

namespace ZenbeTia_BEL
{
    public class AB_QuestionsList
    {
        /// <summary>
        /// 记录试题的信息和哪些题做过了选择，包含多种类型试题
        /// </summary>
        public static  List<AB_HaveTheQuestions> list = new List<AB_HaveTheQuestions>();
        /// <summary>
        /// 记录特别大类的排序号，比如将A类题放在1号位上
        /// </summary>
        public static  List<AB_Options> optionList = new List<AB_Options>();
    }
    /// <summary>
    /// 有选择的问题列表
    /// </summary>
    public class AB_HaveTheQuestions
    {
        /// <summary>
        /// 问题ID
        /// </summary>
        private int q_ID;
        public int Q_ID
        {
            get { return q_ID; }
            set { q_ID = value; }
        }
        private int number;
        /// <summary>
        /// 题号
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }
        private string q_Title;
        /// <summary>
        /// 题干
        /// </summary>
        public string Q_Title
        {
            get { return q_Title; }
            set { q_Title = value; }
        }
        private string q_Answer;
        /// <summary>
        /// 正确选项
        /// </summary>
        public string Q_Answer
        {
            get { return q_Answer; }
            set { q_Answer = value; }
        }
        /// <summary>
        /// Starts as null, which sets a question with no choice apart from one whose chosen option
        /// text is stored.
        /// </summary>
        private string q_HaveAnswer;
        /// <summary>
        /// 已选选项
        /// </summary>
        public string Q_HaveAnswer
        {
            get { return q_HaveAnswer; }
            set { q_HaveAnswer = value; }
        }
        private string q_BASETX;
        /// <summary>
        /// 当前题的图片路径
        /// </summary>
        public string Q_BASETX
        {
            get { return q_BASETX; }
            set { q_BASETX = value; }
        }
    }
}
