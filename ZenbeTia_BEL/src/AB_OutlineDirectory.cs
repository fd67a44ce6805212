/*
 * Models one node of the layered exam outline classification as two integers, TD_ID and TD_PID,
 * plus the text TD_Directory. It has the same shape as AB_TestDirectory but is a separate type, so
 * values have to be copied property by property between the two.
 */
namespace ZenbeTia_BEL
{

    #region AB_outlineDirecotry

    /// <summary>
    /// 考试大纲层级分类表
    /// </summary>
    public class AB_OutlineDirectory 
    {
        private int _tD_ID;
        private int _tD_PID;
        private string _tD_Directory;

        /// <summary>
        /// TD_ID
        /// </summary>		
        public int TD_ID
        {
            get { return _tD_ID; }
            set { _tD_ID = value; }
        }
        /// <summary>
        /// TD_PID
        /// </summary>		
        public int TD_PID
        {
            get { return _tD_PID; }
            set { _tD_PID = value; }
        }
        /// <summary>
        /// TD_Directory
        /// </summary>		
        public string TD_Directory
        {
            get { return _tD_Directory; }
            set { _tD_Directory = value; }
        }

    }
    #endregion  Model

}
