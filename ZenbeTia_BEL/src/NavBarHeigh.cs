/*
 * Keeps navigation bar heights in one static integer list shared across the process.
 */
using System.Collections.Generic;

namespace ZenbeTia_BEL
{
    /// <summary>
    /// 存储导航栏的高度
    /// </summary>
    public class NavBarHeigh
    {
        public static List<int> height = new List<int>();
    }
}
