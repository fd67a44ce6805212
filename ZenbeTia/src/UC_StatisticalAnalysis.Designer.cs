using System.Windows.Forms;

namespace ZenbeTia
{
    partial class UC_StatisticalAnalysis
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tcStatistical = new System.Windows.Forms.TabControl();
            this.tpSTLX = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.chartSTLX = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dgvSTLX = new System.Windows.Forms.DataGridView();
            this.sa_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sa_CorrectProportion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsSTLX = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除此项ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部清理ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tpMNKS = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.chartMNKS = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.dgvMNKS = new System.Windows.Forms.DataGridView();
            this.papername = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sa_idt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sa_MCorrectProportion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsMNKS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.删除此项ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.清除全部ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcStatistical.SuspendLayout();
            this.tpSTLX.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSTLX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTLX)).BeginInit();
            this.cmsSTLX.SuspendLayout();
            this.tpMNKS.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartMNKS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMNKS)).BeginInit();
            this.cmsMNKS.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcStatistical
            // 
            this.tcStatistical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcStatistical.Controls.Add(this.tpSTLX);
            this.tcStatistical.Controls.Add(this.tpMNKS);
            this.tcStatistical.ItemSize = new System.Drawing.Size(60, 20);
            this.tcStatistical.Location = new System.Drawing.Point(3, 3);
            this.tcStatistical.Name = "tcStatistical";
            this.tcStatistical.SelectedIndex = 0;
            this.tcStatistical.Size = new System.Drawing.Size(749, 480);
            this.tcStatistical.TabIndex = 2;
            this.tcStatistical.SelectedIndexChanged += new System.EventHandler(this.tcStatistical_SelectedIndexChanged);
            // 
            // tpSTLX
            // 
            this.tpSTLX.Controls.Add(this.panel1);
            this.tpSTLX.Controls.Add(this.dgvSTLX);
            this.tpSTLX.Location = new System.Drawing.Point(4, 24);
            this.tpSTLX.Name = "tpSTLX";
            this.tpSTLX.Padding = new System.Windows.Forms.Padding(3);
            this.tpSTLX.Size = new System.Drawing.Size(741, 452);
            this.tpSTLX.TabIndex = 0;
            this.tpSTLX.Text = "自主组卷";
            this.tpSTLX.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.chartSTLX);
            this.panel1.Location = new System.Drawing.Point(195, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(541, 438);
            this.panel1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "显示最近练习10次";
            // 
            // chartSTLX
            // 
            this.chartSTLX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            chartArea1.Name = "ChartArea1";
            this.chartSTLX.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chartSTLX.Legends.Add(legend1);
            this.chartSTLX.Location = new System.Drawing.Point(3, 31);
            this.chartSTLX.Name = "chartSTLX";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "总题数";
            series1.XValueMember = "sa_datatime";
            series1.YValueMembers = "sa_allquestionscount";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "对题数";
            series2.YValueMembers = "sa_truequestionscount";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "错题数";
            series3.YValueMembers = "sa_falsequestionscount";
            this.chartSTLX.Series.Add(series1);
            this.chartSTLX.Series.Add(series2);
            this.chartSTLX.Series.Add(series3);
            this.chartSTLX.Size = new System.Drawing.Size(537, 404);
            this.chartSTLX.TabIndex = 1;
            this.chartSTLX.Text = ".";
            // 
            // dgvSTLX
            // 
            this.dgvSTLX.AllowUserToAddRows = false;
            this.dgvSTLX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvSTLX.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvSTLX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sa_id,
            this.Column1,
            this.sa_CorrectProportion});
            this.dgvSTLX.ContextMenuStrip = this.cmsSTLX;
            this.dgvSTLX.Location = new System.Drawing.Point(3, 6);
            this.dgvSTLX.Name = "dgvSTLX";
            this.dgvSTLX.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvSTLX.RowHeadersVisible = false;
            this.dgvSTLX.RowTemplate.Height = 23;
            this.dgvSTLX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSTLX.ShowCellErrors = false;
            this.dgvSTLX.ShowCellToolTips = false;
            this.dgvSTLX.ShowEditingIcon = false;
            this.dgvSTLX.ShowRowErrors = false;
            this.dgvSTLX.Size = new System.Drawing.Size(185, 439);
            this.dgvSTLX.TabIndex = 0;
            this.dgvSTLX.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvSTLX_CellPainting);
            this.dgvSTLX.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvSTLX_DataBindingComplete);
            // 
            // sa_id
            // 
            this.sa_id.DataPropertyName = "sa_id";
            this.sa_id.HeaderText = "ID";
            this.sa_id.Name = "sa_id";
            this.sa_id.Visible = false;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "sa_datatime";
            this.Column1.FillWeight = 101.5228F;
            this.Column1.HeaderText = "时间";
            this.Column1.Name = "Column1";
            // 
            // sa_CorrectProportion
            // 
            this.sa_CorrectProportion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sa_CorrectProportion.DataPropertyName = "sa_CorrectProportion";
            this.sa_CorrectProportion.FillWeight = 98.47716F;
            this.sa_CorrectProportion.HeaderText = "正确率";
            this.sa_CorrectProportion.Name = "sa_CorrectProportion";
            // 
            // cmsSTLX
            // 
            this.cmsSTLX.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmsSTLX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.cmsSTLX.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除此项ToolStripMenuItem,
            this.全部清理ToolStripMenuItem});
            this.cmsSTLX.Name = "cmsSTLX";
            this.cmsSTLX.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.cmsSTLX.ShowImageMargin = false;
            this.cmsSTLX.Size = new System.Drawing.Size(94, 48);
            // 
            // 删除此项ToolStripMenuItem
            // 
            this.删除此项ToolStripMenuItem.Name = "删除此项ToolStripMenuItem";
            this.删除此项ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.删除此项ToolStripMenuItem.Text = "删除此项";
            this.删除此项ToolStripMenuItem.Click += new System.EventHandler(this.删除此项ToolStripMenuItem_Click);
            // 
            // 全部清理ToolStripMenuItem
            // 
            this.全部清理ToolStripMenuItem.Name = "全部清理ToolStripMenuItem";
            this.全部清理ToolStripMenuItem.Size = new System.Drawing.Size(93, 22);
            this.全部清理ToolStripMenuItem.Text = "清除全部";
            this.全部清理ToolStripMenuItem.Click += new System.EventHandler(this.全部清理ToolStripMenuItem_Click);
            // 
            // tpMNKS
            // 
            this.tpMNKS.Controls.Add(this.panel2);
            this.tpMNKS.Controls.Add(this.dgvMNKS);
            this.tpMNKS.Location = new System.Drawing.Point(4, 24);
            this.tpMNKS.Name = "tpMNKS";
            this.tpMNKS.Padding = new System.Windows.Forms.Padding(3);
            this.tpMNKS.Size = new System.Drawing.Size(741, 452);
            this.tpMNKS.TabIndex = 1;
            this.tpMNKS.Text = "模拟考试";
            this.tpMNKS.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.chartMNKS);
            this.panel2.Location = new System.Drawing.Point(195, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(543, 439);
            this.panel2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(14, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(158, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "显示最近考试10张试卷";
            // 
            // chartMNKS
            // 
            this.chartMNKS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            chartArea2.Name = "ChartArea1";
            this.chartMNKS.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.chartMNKS.Legends.Add(legend2);
            this.chartMNKS.Location = new System.Drawing.Point(3, 33);
            this.chartMNKS.Name = "chartMNKS";
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "总题数";
            series4.XValueMember = "sa_papername";
            series4.YValueMembers = "sa_allquestionscount";
            series5.ChartArea = "ChartArea1";
            series5.Legend = "Legend1";
            series5.Name = "对题数";
            series5.YValueMembers = "sa_truequestionscount";
            series6.ChartArea = "ChartArea1";
            series6.Legend = "Legend1";
            series6.Name = "错题数";
            series6.YValueMembers = "sa_falsequestionscount";
            this.chartMNKS.Series.Add(series4);
            this.chartMNKS.Series.Add(series5);
            this.chartMNKS.Series.Add(series6);
            this.chartMNKS.Size = new System.Drawing.Size(537, 405);
            this.chartMNKS.TabIndex = 1;
            this.chartMNKS.Text = "chart1";
            // 
            // dgvMNKS
            // 
            this.dgvMNKS.AllowUserToAddRows = false;
            this.dgvMNKS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvMNKS.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvMNKS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMNKS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.papername,
            this.Column3,
            this.sa_idt,
            this.sa_MCorrectProportion});
            this.dgvMNKS.ContextMenuStrip = this.cmsMNKS;
            this.dgvMNKS.Location = new System.Drawing.Point(3, 6);
            this.dgvMNKS.Name = "dgvMNKS";
            this.dgvMNKS.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvMNKS.RowHeadersVisible = false;
            this.dgvMNKS.RowTemplate.Height = 23;
            this.dgvMNKS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMNKS.ShowCellErrors = false;
            this.dgvMNKS.ShowCellToolTips = false;
            this.dgvMNKS.ShowEditingIcon = false;
            this.dgvMNKS.ShowRowErrors = false;
            this.dgvMNKS.Size = new System.Drawing.Size(185, 439);
            this.dgvMNKS.TabIndex = 1;
            this.dgvMNKS.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvMNKS_CellPainting);
            this.dgvMNKS.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvMNKS_DataBindingComplete);
            // 
            // papername
            // 
            this.papername.DataPropertyName = "sa_papername";
            this.papername.HeaderText = "试卷名称";
            this.papername.Name = "papername";
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "sa_datatime";
            this.Column3.HeaderText = "时间";
            this.Column3.Name = "Column3";
            this.Column3.Visible = false;
            // 
            // sa_idt
            // 
            this.sa_idt.DataPropertyName = "sa_id";
            this.sa_idt.HeaderText = "ID";
            this.sa_idt.Name = "sa_idt";
            this.sa_idt.Visible = false;
            // 
            // sa_MCorrectProportion
            // 
            this.sa_MCorrectProportion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sa_MCorrectProportion.DataPropertyName = "sa_CorrectProportion";
            this.sa_MCorrectProportion.HeaderText = "正确率";
            this.sa_MCorrectProportion.Name = "sa_MCorrectProportion";
            // 
            // cmsMNKS
            // 
            this.cmsMNKS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.删除此项ToolStripMenuItem1,
            this.清除全部ToolStripMenuItem});
            this.cmsMNKS.Name = "cmsMNKS";
            this.cmsMNKS.ShowImageMargin = false;
            this.cmsMNKS.Size = new System.Drawing.Size(128, 70);
            // 
            // 删除此项ToolStripMenuItem1
            // 
            this.删除此项ToolStripMenuItem1.Name = "删除此项ToolStripMenuItem1";
            this.删除此项ToolStripMenuItem1.Size = new System.Drawing.Size(127, 22);
            this.删除此项ToolStripMenuItem1.Text = "删除此项";
            this.删除此项ToolStripMenuItem1.Click += new System.EventHandler(this.删除此项ToolStripMenuItem1_Click);
            // 
            // 清除全部ToolStripMenuItem
            // 
            this.清除全部ToolStripMenuItem.Name = "清除全部ToolStripMenuItem";
            this.清除全部ToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.清除全部ToolStripMenuItem.Text = "清除全部";
            this.清除全部ToolStripMenuItem.Click += new System.EventHandler(this.清除全部ToolStripMenuItem_Click);
            // 
            // UC_StatisticalAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tcStatistical);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UC_StatisticalAnalysis";
            this.Size = new System.Drawing.Size(755, 474);
            this.Load += new System.EventHandler(this.UC_StatisticalAnalysis_Load);
            this.tcStatistical.ResumeLayout(false);
            this.tpSTLX.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartSTLX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSTLX)).EndInit();
            this.cmsSTLX.ResumeLayout(false);
            this.tpMNKS.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartMNKS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMNKS)).EndInit();
            this.cmsMNKS.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TabControl tcStatistical;
        private TabPage tpSTLX;
        private DataGridView dgvSTLX;
        private TabPage tpMNKS;
        private Panel panel2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartMNKS;
        private DataGridView dgvMNKS;
        private ContextMenuStrip cmsSTLX;
        private ToolStripMenuItem 删除此项ToolStripMenuItem;
        private ToolStripMenuItem 全部清理ToolStripMenuItem;
        private ContextMenuStrip cmsMNKS;
        private ToolStripMenuItem 删除此项ToolStripMenuItem1;
        private ToolStripMenuItem 清除全部ToolStripMenuItem;
        private Panel panel1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartSTLX;
        private Label label1;
        private Label label2;
        private DataGridViewTextBoxColumn papername;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn sa_idt;
        private DataGridViewTextBoxColumn sa_MCorrectProportion;
        private DataGridViewTextBoxColumn sa_id;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn sa_CorrectProportion;
    }
}
