/*
 * Carries one question row: its ID, a mark string, the stem, a type string, up to ten option texts
 * in TM_SELECT0 through TM_SELECT9, the answer and its explanation. The options are separate
 * properties rather than a collection, so code that walks them must name each one in turn, and any
 * option slot left unfilled stays null. The class holds no logic: nothing ties TM_ANSWER to the
 * option properties or checks that TM_TYPE matches how many options are filled.
 */
namespace ZenbeTia_BEL
{
    /// <summary>
    /// 试题表
    /// </summary>
    public class AB_TestQuestions
    {
        /// <summary>
        /// 试题ID
        /// </summary>
        private int tM_ID;
        public int TM_ID
        {
            get { return tM_ID; }
            set { tM_ID = value; }
        }
        /// <summary>
        /// 紧急的跳题处理
        /// </summary>
        private string tM_MARK;
        /// <summary>
        /// Stored as text without checks; what it signals is decided by the code that reads it.
        /// </summary>
        public string TM_MARK
        {
            get { return tM_MARK; }
            set { tM_MARK = value; }
        }
        /// <summary>
        /// 题干
        /// </summary>
        private string tM_CONTENT;
        public string TM_CONTENT
        {
            get { return tM_CONTENT; }
            set { tM_CONTENT = value; }
        }
        /// <summary>
        /// 问题类型
        /// </summary>
        private string tM_TYPE;
        /// <summary>
        /// Free text; nothing here limits it to a fixed set of type values.
        /// </summary>
        public string TM_TYPE
        {
            get { return tM_TYPE; }
            set { tM_TYPE = value; }
        }
        /// <summary>
        /// 选项A
        /// </summary>
        private string tM_SELECT0;
        /// <summary>
        /// The slot number is the option letter's offset from A: for option D, 'D' - 'A' = 3, so
        /// its text is in TM_SELECT3, and J (offset 9) is the highest slot.
        /// </summary>
        public string TM_SELECT0
        {
            get { return tM_SELECT0; }
            set { tM_SELECT0 = value; }
        }
        /// <summary>
        /// 选项B
        /// </summary>
        private string tM_SELECT1;
        public string TM_SELECT1
        {
            get { return tM_SELECT1; }
            set { tM_SELECT1 = value; }
        }
        /// <summary>
        /// 选项C
        /// </summary>
        private string tM_SELECT2;
        public string TM_SELECT2
        {
            get { return tM_SELECT2; }
            set { tM_SELECT2 = value; }
        }
        /// <summary>
        /// 选项D
        /// </summary>
        private string tM_SELECT3;
        public string TM_SELECT3
        {
            get { return tM_SELECT3; }
            set { tM_SELECT3 = value; }
        }
        /// <summary>
        /// 选项E
        /// </summary>
        private string tM_SELECT4;
        public string TM_SELECT4
        {
            get { return tM_SELECT4; }
            set { tM_SELECT4 = value; }
        }
        /// <summary>
        /// 选项F
        /// </summary>
        private string tM_SELECT5;
        public string TM_SELECT5
        {
            get { return tM_SELECT5; }
            set { tM_SELECT5 = value; }
        }
        /// <summary>
        /// 选项G
        /// </summary>
        private string tM_SELECT6;
        public string TM_SELECT6
        {
            get { return tM_SELECT6; }
            set { tM_SELECT6 = value; }
        }
        /// <summary>
        /// 选项H
        /// </summary>
        private string tM_SELECT7;
        public string TM_SELECT7
        {
            get { return tM_SELECT7; }
            set { tM_SELECT7 = value; }
        }
        /// <summary>
        /// 选项I
        /// </summary>
        private string tM_SELECT8;
        public string TM_SELECT8
        {
            get { return tM_SELECT8; }
            set { tM_SELECT8 = value; }
        }
        /// <summary>
        /// 选项J
        /// </summary>
        private string tM_SELECT9;
        /// <summary>
        /// Last of the ten slots; a question with more than ten options has nowhere in this class
        /// to keep the rest.
        /// </summary>
        public string TM_SELECT9
        {
            get { return tM_SELECT9; }
            set { tM_SELECT9 = value; }
        }
        /// <summary>
        /// 问题回答
        /// </summary>
        private string tM_ANSWER;
        /// <summary>
        /// Kept as text in whatever format the writer used, so for a question with several correct
        /// options the way they are joined is set by the code that fills it.
        /// </summary>
        public string TM_ANSWER
        {
            get { return tM_ANSWER; }
            set { tM_ANSWER = value; }
        }
        /// <summary>
        /// 问题答案解析
        /// </summary>
        private string tM_EXPLAIN;
        public string TM_EXPLAIN
        {
            get { return tM_EXPLAIN; }
            set { tM_EXPLAIN = value; }
        }
    }
}
