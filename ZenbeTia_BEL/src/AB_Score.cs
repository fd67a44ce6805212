/*
 * Holds the result summary for one question type, while the paper name is a single static value
 * shared by all instances. The counts, score and rate are stored as given: nothing here derives
 * CorrectProportion from the counts or checks that the true, false and blank counts add up to
 * AllQuestionsCount. For example, a type with 10 questions, 7 right, 2 wrong and 1 blank needs its
 * caller to store all four counts and to work out the 0.7 rate itself.
 */
namespace ZenbeTia_BEL
{
    public class AB_Score
    {
        /// <summary>
        /// Static unlike the rest of the class, so there is one paper name per process and
        /// assigning it replaces the name that every AB_Score reader sees.
        /// </summary>
        private static string testPaperName;
        /// <summary>
        /// 记录试卷的名称
        /// </summary>
        public static string TestPaperName
        {
            get { return AB_Score.testPaperName; }
            set { AB_Score.testPaperName = value; }
        }

        private string quesType;
        /// <summary>
        /// 记录当前试题类型
        /// </summary>
        public string QuesType
        {
            get { return quesType; }
            set { quesType = value; }
        }
        private int allquestionsCount;
        /// <summary>
        /// 记录当前类型题总共的题目数量
        /// </summary>
        public int AllQuestionsCount
        {
            get { return allquestionsCount; }
            set { allquestionsCount = value; }
        }

        private int trueQuestionsCount;
        /// <summary>
        /// 记录当前类型题正确的题目数量
        /// </summary>
        public int TrueQuestionsCount
        {
            get { return trueQuestionsCount; }
            set { trueQuestionsCount = value; }
        }
        private int falseQuestionsCount;
        /// <summary>
        /// 记录当前类型题错误的题目数量
        /// </summary>
        public int FalseQuestionsCount
        {
            get { return falseQuestionsCount; }
            set { falseQuestionsCount = value; }
        }
        private int nullQuestionsCount;
        /// <summary>
        /// 记录当前类型题空白的题目数量
        /// </summary>
        public int NullQuestionsCount
        {
            get { return nullQuestionsCount; }
            set { nullQuestionsCount = value; }
        }

        /// <summary>
        /// decimal keeps a fractional score exact, while CorrectProportion is a double, so mixing
        /// the two in arithmetic needs an explicit cast.
        /// </summary>
        private decimal lastScore;
        /// <summary>
        /// 记录当前类型题本类型题最后得分
        /// </summary>
        public decimal LastScore
        {
            get { return lastScore; }
            set { lastScore = value; }
        }
        private double correctProportion;
        /// <summary>
        /// 记录当前类型题正确率
        /// </summary>
        public double CorrectProportion
        {
            get { return correctProportion; }
            set { correctProportion = value; }
        }
        /// <summary>
        /// Kept as text rather than a number, so the format of the ratio is up to the code that
        /// fills it and the code that reads it.
        /// </summary>
        private string correctProportions;
        /// <summary>
        /// 记录有m个小项的类型题在这n个类型题里的占比情况
        /// </summary>
        public string CorrectProportions
        {
            get { return correctProportions; }
            set { correctProportions = value; }
        }
        /// <summary>
        /// Stored as text with no format enforced here.
        /// </summary>
        private string time;

        public string Time
        {
            get { return time; }
            set { time = value; }
        }
        private int notCalculate;

        public int NotCalculate
        {
            get { return notCalculate; }
            set { notCalculate = value; }
        }
    }
}
