/*
 * Shows a directory tree on the left and a question page in the right panel. On load it clears the
 * shared tree value, builds the tree from the test directory table, and shows a page over the
 * distinct question set. A left click on a node label resets the shared question state, checks the
 * registration setting, then loads that node's questions into PublicProperty.dtquestion and swaps
 * in a new UC_TMPAGE. State is passed through static fields on PublicProperty, UC_TMPAGE and
 * AB_QuestionsList that are set before each page is created.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZenbeTia_BLL;
using ZenbeTia_BEL;

namespace ZenbeTia
{
    public partial class UC_Tmdetail : UserControl
    {
        public UC_Tmdetail()
        {
            InitializeComponent();
        }

        private void UC_Tmdetail_Load(object sender, EventArgs e)
        {
            // No node has been chosen yet; a click later sets this to the node text.
            PublicProperty.TreeValue = null;
            //加载树形结构
            DirectoryShow("test");

            ShowQuestion();


        }

        /// <summary>
        /// 画出页面
        /// </summary>
        public void ShowQuestion()
        {
            PublicProperty.dtquestion = null;
            // The panel's old page is discarded and replaced by a new UC_TMPAGE over the freshly
            // loaded table.
            PublicProperty.dtquestion = SelectTestQuestions.SelectdistinctQuestions();
            UC_TMPAGE uc_question = new UC_TMPAGE();
            PublicProperty.MoKuai = "stlx";
            panQueShow.Controls.Clear();
            uc_question.Dock = DockStyle.Fill;
            panQueShow.Controls.Add(uc_question);
        }


        /// <summary>
        /// 加载目录树
        /// </summary>
        public void DirectoryShow(string dataSource)
        {


            // GetDirectoryTable also empties the tree, so calling this again rebuilds it rather
            // than appending.
            DataTable dt = GetDirectoryTable(dataSource);

            //表示目录树的根节点
            foreach (DataRow dr in dt.Rows)
            {
                string treeId = dr["tree_id"].ToString();
                // Only rows with tree_id "0" become roots; every other row is attached under its
                // parent by Featch.
                if (treeId == "0")
                {
                    TreeNode rootNode = new TreeNode();
                    rootNode.Tag = dr["tree_id"].ToString();
                    rootNode.Text = dr["tree_fieldname"].ToString();
                    Featch(rootNode, treeId, dt);
                    rootNode.ImageIndex = 0;
                    tvdatamessage.Nodes.Add(rootNode);

                    // Expands the first root each time a root is added, so with several roots only
                    // the first ends up expanded.
                    tvdatamessage.Nodes[0].Expand();

                }



            }

        }


        /// <summary>
        /// 加载树形结构
        /// </summary>
        /// <param name="node"></param>
        /// <param name="id"></param>
        /// <param name="dt"></param>
        public void Featch(TreeNode node, string id, DataTable dt)
        {


            // Children are the rows whose tree_pre equals this id. For example, root "0" takes row
            // 5 (tree_pre '0'), and row 5 then takes any rows with tree_pre '5'. The parent links
            // must form a tree, because a row that is its own ancestor would recurse without end.
            DataRow[] drs = dt.Select("tree_pre='" + id + "'");

            foreach (DataRow dr in drs)
            {
                string cName = dr["tree_fieldname"].ToString();
                string cid = dr["tree_id"].ToString();
                TreeNode tn = new TreeNode();
                tn.Tag = dr["tree_id"].ToString();
                tn.Text = cName;
                string dependent = dr["tree_des"].ToString();
                // Rows marked "库" get the leaf icon (3), and all others get the closed-folder icon
                // (1).
                if ("库" == dependent)
                {
                    tn.ImageIndex = 3;
                }
                else
                {
                    tn.ImageIndex = 1;
                }
                Featch(tn, cid, dt);

                node.Nodes.Add(tn);


            }


        }

        /// <summary>
        /// Holds the id of the last clicked node and is shared by all instances. It stays -1 until
        /// the first click.
        /// </summary>
        public static int testDirectory = -1;

        /// <summary>
        /// 获取source目录树（页面数据源）
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public DataTable GetDirectoryTable(string data)
        {

            DataTable dt = null;

            // Clears the tree as a side effect, and returns null for any source other than "test".
            tvdatamessage.Nodes.Clear();

            if (data == "test")
            {

                //加载题库目录树
                dt = SelectDirectory.SelecTestDirectory();


            }


            return dt;

        }

        /// <summary>
        /// 点击树结构事件事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvdatamessage_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
                return;

            // Ignores clicks left of the label bounds, such as on the expand glyph or the icon.
            if (e.X < e.Node.Bounds.X)
                return;


            if (PublicProperty.dtquestion.Rows.Count != 0)
            {
                PublicProperty.dtquestion.Clear();
                AB_QuestionsList.list.Clear();
                UC_TMPAGE.Q_ID = 0;
            }


            //注册状态
            string isReg = ZenbeTia.Properties.Settings.Default.TUTOR_INFO_IS_REG;

            PublicProperty.Properties = isReg;

            // Keeps folder icons in step with the expansion state: 2 when open, 1 when closed.
            // Root and leaf icons are left alone.
            if (!e.Node.IsExpanded && e.Node.ImageIndex == 2)
            {
                e.Node.ImageIndex = 1;
            }
            else if (e.Node.IsExpanded == true && e.Node.ImageIndex == 1)
            {
                e.Node.ImageIndex = 2;
            }


            bool isClickItem = true;

            // "0" means unregistered. Choosing Yes opens the registration dialog modally and skips
            // loading for this click, even if registration succeeds. Choosing No loads the
            // questions anyway.
            if ("0" == isReg)
            {

                DialogResult result = MessageBox.Show("当前为试用版，请您注册!", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    SecurityForm frmSecurity = new SecurityForm();
                    frmSecurity.ShowDialog();
                    frmSecurity.Dispose();
                    
                    isClickItem = false;
                }
                else
                {
                    isClickItem = true;
                }
            }


            if (isClickItem)
            {


                UC_TMPAGE.rightAnswerCount = 0;

                PublicProperty.TreeValue = e.Node.Text;
                PublicProperty.MoKuai = "stlx";
                //清空题目表
                PublicProperty.dtquestion = null;

                // The Tag holds the tree_id string, so a non-numeric id would make this conversion
                // throw.
                testDirectory = Convert.ToInt32(e.Node.Tag);

                PublicProperty.dtquestion = SelectTestQuestions.SelectDirTestQuestions(testDirectory);

                // With no rows, the previous page stays in the panel.
                if (PublicProperty.dtquestion.Rows.Count != 0)
                {
                    UC_TMPAGE uc_question = new UC_TMPAGE();
                    panQueShow.Controls.Clear();
                    uc_question.Dock = DockStyle.Fill;
                    panQueShow.Controls.Add(uc_question);

                }

            }

        }


        private void tvdatamessage_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The selected icon follows the same scheme: 0 for the root, 2 or 1 for open or closed
            // folders, and 3 for leaves.
            if (e.Node.ImageIndex == 0)
            {
                e.Node.SelectedImageIndex = 0;
            }
            else if (e.Node.ImageIndex == 1 || e.Node.ImageIndex == 2)
            {
                if (e.Node.IsExpanded == true)
                {
                    e.Node.SelectedImageIndex = 2;

                }
                else
                {
                    e.Node.SelectedImageIndex = 1;
                }
            }
            else
            {
                e.Node.SelectedImageIndex = 3;
            }
        }


    }
}
