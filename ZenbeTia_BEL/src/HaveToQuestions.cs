/*
 * Holds one question's ID, stem, correct answer and chosen answer as static properties, so the
 * whole process shares a single current question and each set overwrites what every other caller
 * sees. It has four of the fields of AB_HaveTheQuestions, without the number or image path, and
 * has no instances.
 */
namespace ZenbeTia_BEL
{
    public class HaveToQuestions
    {
        private static int q_ID;
        /// <summary>
        /// 试题ID
        /// </summary>
        public static int Q_ID
        {
            get { return q_ID; }
            set { q_ID = value; }
        }
        private static string q_Title;
        /// <summary>
        /// 试题题干
        /// </summary>
        public static string Q_Title
        {
            get { return q_Title; }
            set { q_Title = value; }
        }

        private static string q_Answer;
        /// <summary>
        /// 正确答案
        /// </summary>
        public static string Q_Answer
        {
            get { return q_Answer; }
            set { q_Answer = value; }
        }

        private static string q_HaveAnswer;
        /// <summary>
        /// 已经回答的题
        /// </summary>
        public static string Q_HaveAnswer
        {
            get { return q_HaveAnswer; }
            set { q_HaveAnswer = value; }
        }
    
    }
}
