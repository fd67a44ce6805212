/*
 * Pairs an option type label with how many options it has; instances carry no behaviour, and
 * OptionsCount is 0 until set.
 */
namespace ZenbeTia_BEL
{
    public class AB_Options
    {
        private string optionsType;
        /// <summary>
        /// 选项类型
        /// </summary>
        public string OptionsType
        {
            get { return optionsType; }
            set { optionsType = value; }
        }
        private int optionsCount;
        /// <summary>
        /// 选项的个数
        /// </summary>
        public int OptionsCount
        {
            get { return optionsCount; }
            set { optionsCount = value; }
        }
    }
}
