/*
 * Stores one directory row as TD_ID, TD_PID and TD_Directory, the same three members as
 * AB_OutlineDirectory but declared as its own type.
 */
namespace ZenbeTia_BEL
{
    public class AB_TestDirectory
    {
        private int tD_ID;
        public int TD_ID
        {
            get { return tD_ID; }
            set { tD_ID = value; }
        }
        private int tD_PID;
        public int TD_PID
        {
            get { return tD_PID; }
            set { tD_PID = value; }
        }
        private string tD_Directory;
        public string TD_Directory
        {
            get { return tD_Directory; }
            set { tD_Directory = value; }
        }
    }
}
