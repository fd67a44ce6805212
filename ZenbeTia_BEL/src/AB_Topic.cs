/*
 * Declares two lookup rows: AB_BasisTopic pairs a basic question ID with its category name, and
 * AB_Difficulty pairs a difficulty ID with its level. Both only hold values; the level is text, so
 * comparing two levels compares strings, not numbers.
 */
namespace ZenbeTia_BEL
{
    public class AB_BasisTopic
    {

        private int bT_ID;
        /// <summary>
        /// 基础题ID
        /// </summary>
        public int BT_ID
        {
            get { return bT_ID; }
            set { bT_ID = value; }
        }
        private string bT_TypeName;
        /// <summary>
        /// 基础题类别名
        /// </summary>
        public string BT_TypeName
        {
            get { return bT_TypeName; }
            set { bT_TypeName = value; }
        }
    }

    public class AB_Difficulty
    {
        private int d_ID;

        public int D_ID
        {
            get { return d_ID; }
            set { d_ID = value; }
        }
        private string d_Difficultylevel;
        /// <summary>
        /// 难度等级
        /// </summary>
        public string D_Difficultylevel
        {
            get { return d_Difficultylevel; }
            set { d_Difficultylevel = value; }
        }
    }


}
