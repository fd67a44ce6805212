/*
 * Loads two statistics tables through InsertScore, one for self-assembled practice and one for
 * mock exams, and binds each to both a grid and a chart that plots total, correct and wrong
 * question counts. Load styles both grids, fills both tabs and hooks tab-header drawing. The
 * context-menu handlers delete one row by its hidden id or clear a whole category, then reload the
 * matching tab. Each reload resets its chart to the width saved in the constructor before widening
 * it per row, so the widening never builds up across reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using ZenbeTia_BLL;
using MySql.Data.MySqlClient;

namespace ZenbeTia
{
    public partial class UC_StatisticalAnalysis : UserControl
    {
        public UC_StatisticalAnalysis()
        {
            InitializeComponent();
            // Taken right after InitializeComponent, so these are the designer widths that both
            // Show methods reset to before widening.
            chartSTLXWidth = chartSTLX.Width;
            chartMNKSWidth = chartMNKS.Width;
        }
        public DataTable dtSTLX = null;  //表：统计分析 自主练习
        public DataTable dtMNKS = null;  //表：统计分析 模拟考试
        private int chartSTLXWidth, chartMNKSWidth;  //图表未加宽时的宽度
        /// <summary>
        /// Static and shared, so setGridViewSkin, which runs on every tab switch, reuses these
        /// fonts instead of creating new ones each call.
        /// </summary>
        private static readonly Font gridFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private static readonly Font gridHeaderFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

        private void UC_StatisticalAnalysis_Load(object sender, EventArgs e)
        {
            setGridViewSkin(dgvSTLX);
            setGridViewSkin(dgvMNKS);
            ShowDataSTLXGridView();     //显示自主练习试卷
            ShowDataMNKSGridView();     //显示模拟考试数据
            tcStatistical.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);//导航头重绘事件
           
        }
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush _textBrush;

            //获取当前选项卡头
            TabPage _tabPage = tcStatistical.TabPages[e.Index];

            //记录当前选项卡矩形区域
            Rectangle _tabBounds = tcStatistical.GetTabRect(e.Index);

            //当选项卡处于选中状态
            if (e.State == DrawItemState.Selected)
            {
                //文本前景色为红色
                _textBrush = new SolidBrush(Color.Red);
                // The red text and gray background apply only when State equals Selected exactly;
                // any other state value, including a combined one, takes the else branch.
                g.FillRectangle(Brushes.Gray, e.Bounds);
            }

            else
            {
                //文本前景色按当前页设置
                _textBrush = new System.Drawing.SolidBrush(e.ForeColor);
                e.DrawBackground();
            }
            //定义文本字体
            Font _tabFont = new Font("Arial", 10f, FontStyle.Bold, GraphicsUnit.Pixel);

            //定义文本对齐方式
            StringFormat _stringFlag = new StringFormat();
            _stringFlag.Alignment = StringAlignment.Center;
            _stringFlag.LineAlignment = StringAlignment.Center;

            //绘制选项卡标题
            g.DrawString(_tabPage.Text, _tabFont, _textBrush, _tabBounds, _stringFlag);
            // Both branches create a new SolidBrush, so the brush is owned here and is disposed
            // together with the font and format built above.
            _textBrush.Dispose();
            _tabFont.Dispose();
            _stringFlag.Dispose();
        }
        /// <summary>
        /// 显示table统计分析 自主练习
        /// </summary>
        public void ShowDataSTLXGridView()
        {
            dgvSTLX.AutoGenerateColumns = false;
            // Each call replaces dtSTLX with a fresh table; with AutoGenerateColumns off, only the
            // designer columns appear, matched by their DataPropertyName.
            dtSTLX = InsertScore.SelectStatisticalAnalysis();
            dgvSTLX.DataSource = dtSTLX;
            chartSTLX.DataSource = dtSTLX;
  
            // Reset before widening: with 5 rows the loop runs for i = 3 and 4, so the chart is
            // the base width plus 360 px, and panel1's AutoScroll lets it scroll.
            chartSTLX.Width = chartSTLXWidth;
            if (dgvSTLX.RowCount > 3)
            {
                for (int i = 3; i < dgvSTLX.RowCount; i++)
                {
                    chartSTLX.Width = chartSTLX.Width + 180;
                }
                panel1.HorizontalScroll.Visible = true;
            }
            // Runs on the freshly bound table, so raw fractions are converted only once per load:
            // 0.5 becomes 0.5 * 100 + "%" = "50%". Each value must convert to double.
            for (int j = 0; j < dgvSTLX.RowCount; j++)
            {
                dgvSTLX.Rows[j].Cells["sa_CorrectProportion"].Value = Convert.ToDouble(dgvSTLX.Rows[j].Cells["sa_CorrectProportion"].Value) * 100 + "%";
            }
            if(chartSTLX.ChartAreas.Count > 9)
            {
                chartSTLX.ChartAreas["sa_papername"].AxisX.Interval = 1d;//设置间隔量
                chartSTLX.ChartAreas["sa_papername"].AxisX.IntervalOffset = 1d;//与坐标轴第一个点的间隔
                chartSTLX.ChartAreas["sa_papername"].AxisX.LabelStyle.IsStaggered = true; //设置自动换行 
            }
            // Only the first chart area gets titles; a label interval of 1 gives every bound row
            // its own X label.
            chartSTLX.ChartAreas[0].AxisY.Title = "答对数量";//Y轴标题
            chartSTLX.ChartAreas[0].AxisX.Title = "练习时间";//X轴标题

            chartSTLX.ChartAreas[0].AxisX.LabelStyle.Interval = 1d;//设置间距为1个单位
            chartSTLX.ChartAreas[0].AxisX.LabelStyle.IsStaggered = false;//设置自动换行
        }

        /// <summary>
        /// 显示table统计分析 模拟考试
        /// </summary>
        public void ShowDataMNKSGridView()
        {
            dgvMNKS.AutoGenerateColumns = false;
            // Same flow as the practice tab, but the X axis is bound to the paper name instead of
            // the time.
            dtMNKS = InsertScore.SelectMNKSStatisticalAnalysis();
            dgvMNKS.DataSource = dtMNKS;
            chartMNKS.DataSource = dtMNKS;

            chartMNKS.Width = chartMNKSWidth;
            // Grows by 180 px for each row past the third, e.g. 4 rows add 180 px.
            if (dgvMNKS.RowCount > 3)
            {
                for (int i = 3; i < dgvMNKS.RowCount; i++)
                {
                    chartMNKS.Width += 180;
                }
                panel2.HorizontalScroll.Visible = true;
            }

            for (int j = 0; j < dgvMNKS.RowCount; j++)
            {
                // Addressed by the grid column name, which binds the same sa_CorrectProportion
                // field as the practice grid.
                dgvMNKS.Rows[j].Cells["sa_MCorrectProportion"].Value = Convert.ToDouble(dgvMNKS.Rows[j].Cells["sa_MCorrectProportion"].Value) * 100 + "%";
            }
            chartMNKS.ChartAreas[0].AxisY.Title = "答对数量";//Y轴标题
            chartMNKS.ChartAreas[0].AxisX.Title = "试卷名称";//X轴标题

             chartMNKS.ChartAreas[0].AxisX.LabelStyle.Interval = 1d;//设置间距为1个单位
             chartMNKS.ChartAreas[0].AxisX.LabelStyle.IsStaggered = false;//设置自动换行
        }

        //---------------------------------------------------------菜单删除---------------------------------
        /// <summary>
        /// 删除单项分析信息 自主练习
        /// </summary>
        private  void 删除此项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
          
           // The guard keeps CurrentRow from being read when the grid is empty.
           if (dgvSTLX.RowCount <= 0)
            {
                MessageBox.Show("当前没有数据可删除！");
            }
            else
            {
                // The key comes from the hidden sa_id column of the row under the cursor; full-row
                // selection makes that the highlighted row.
                int StatisticalID = Convert.ToInt32(dgvSTLX.CurrentRow.Cells["sa_id"].Value);
                // The tab reloads only when the delete reports true; otherwise nothing is shown.
                if (InsertScore.DeleteStatisticalID(StatisticalID) == true)
                {
                    MessageBox.Show("删除成功！");
                    ShowDataSTLXGridView();
                }
            }
        }

        /// <summary>
        /// 清除统计分析的所有分析 自主练习
        /// </summary>
        private void 全部清理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the category passed as "1", the one this tab lists.
            if (InsertScore.DeleteStatistialALL("1") == true)
            {
                MessageBox.Show("清除成功！");
                // ShowDataSTLXGridView sets the chart source again to the newly loaded table.
                chartSTLX.DataSource = null;
                ShowDataSTLXGridView();
               
            }
        }
        /// <summary>
        /// 删除单项分析信息 模拟考试练习
        /// </summary>
        private void 删除此项ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
           

            if (dgvMNKS.RowCount <= 0)
            {
                MessageBox.Show("当前没有数据可删除！");
            }
            else
            {
                // The hidden sa_idt column binds the same sa_id field, so the key lookup matches
                // the practice tab.
                int StatisticalID = Convert.ToInt32(dgvMNKS.CurrentRow.Cells["sa_idt"].Value);
                if (InsertScore.DeleteStatisticalID(StatisticalID) == true)
                {
                    MessageBox.Show("删除成功！");
                    ShowDataMNKSGridView();
                }
            }
        }
        /// <summary>
        ///  清除统计分析的所有分析 模拟考试
        /// </summary>
     
        private void 清除全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the category passed as "2", the one the mock-exam tab lists.
            if (InsertScore.DeleteStatistialALL("2") == true)
            {
                MessageBox.Show("清除成功！");
                ShowDataMNKSGridView();
            }
        }

        /// <summary>
        /// Both grids are restyled on every tab switch, whichever tab is shown.
        /// </summary>
        private void tcStatistical_SelectedIndexChanged(object sender, EventArgs e)
        {
            setGridViewSkin(dgvSTLX);
            setGridViewSkin(dgvMNKS);
        }

        private static void setGridViewSkin(DataGridView grid)
        {
            // DisableResizing is needed for the fixed 30 px header height below to apply, and it
            // overrides the AutoSize mode that the designer gives dgvMNKS.
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            // With header visual styles off, the custom header colors below are used instead of
            // the system theme.
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(81, 81, 81);
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(232, 232, 232);
            grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(239, 239, 239);

            grid.BorderStyle = BorderStyle.None;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            grid.Font = gridFont;

            grid.ColumnHeadersDefaultCellStyle.Font = gridHeaderFont;

            grid.ColumnHeadersHeight = 30;
            // The template height applies only to rows created afterwards; in Load this runs
            // before the data is bound, so loaded rows get 28 px.
            grid.RowTemplate.Height = 28;

            grid.GridColor = Color.FromArgb(213, 213, 213);

            grid.Margin = new Padding(0, 0, 0, 0);

            grid.RowsDefaultCellStyle.BackColor = Color.FromArgb(250, 250, 250);
            // Alternating rows give a faint stripe: 250 gray on odd rows, pure white on even ones.
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);

            grid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 232, 232);
            grid.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(0, 72, 162);

            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeColumns = false;
            grid.AllowUserToResizeRows = false;
            // Read-only with programmatic edit mode blocks user edits, while the percentage
            // rewrite in the Show methods can still set cell values.
            grid.ReadOnly = true;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
        }

        private void dgvSTLX_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Marking the event handled skips default painting, so only the background (with
            // selection color) and the content are drawn, with no border, focus box or error icon.
            e.Handled = true;
            e.PaintBackground(e.CellBounds, true);
            e.PaintContent(e.CellBounds);
        }

        private void dgvSTLX_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Binding leaves the first row selected; this clears it so no row starts highlighted.
            if (dgvSTLX.Rows.Count > 0)
                dgvSTLX.Rows[0].Selected = false;
        }

        private void dgvMNKS_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgvMNKS.Rows.Count > 0)
                dgvMNKS.Rows[0].Selected = false;
        }

        private void dgvMNKS_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            e.Handled = true;
            e.PaintBackground(e.CellBounds, true);
            e.PaintContent(e.CellBounds);
        }

    }
}
