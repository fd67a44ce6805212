/*
 * Shows a borderless results dialog that reads per-question-type scores from the shared list
 * PublicProperty.socker and adds a totals row to it. The grid shows every row, the totals row
 * last. On Load, the grid is styled first and then ShowMessage builds the totals and binds the
 * grid. The OK button then replaces the shared list with an empty one and closes the form. This
 * ties the dialog's lifetime to the contents of that shared list.
 */
namespace ZenbeTia
{
    using ZenbeTia.Controls;
    using ZenbeTia_BEL;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Results : Form
    {
        /// <summary>
        /// Holds designer components so that Dispose can release them with the form.
        /// </summary>
        private IContainer components = null;
        private DataGridView dgvmessage;
        private Label label1;
        private UserButtonControl btnTrue;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;

        public Results()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Assigning a fresh empty list drops the scores and the appended totals row, so later
        /// readers of PublicProperty.socker start with nothing.
        /// </summary>
        private void btnTrue_Click(object sender, EventArgs e)
        {
            PublicProperty.socker = new List<AB_Score>();
            base.Close();
        }

        /// <summary>
        /// Runs at Load after InitializeComponent, so its values override the designer's: header
        /// sizing becomes fixed at 30 instead of AutoSize, and row height becomes 28 instead of 23.
        /// </summary>
        public void DataGridViewStyle(DataGridView grid)
        {
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(81, 81, 81);
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(232, 232, 232);
            grid.ColumnHeadersDefaultCellStyle.SelectionBackColor = Color.FromArgb(239, 239, 239);
            grid.BorderStyle = BorderStyle.None;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grid.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            grid.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            grid.ColumnHeadersHeight = 30;
            grid.RowTemplate.Height = 28;
            grid.GridColor = Color.FromArgb(213, 213, 213);
            grid.Margin = new Padding(0);
            grid.RowsDefaultCellStyle.BackColor = Color.FromArgb(250, 250, 250);
            grid.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            grid.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 232, 232);
            grid.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.FromArgb(0, 72, 162);
            grid.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            grid.AllowUserToAddRows = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Results));
            this.dgvmessage = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.label1 = new Label();
            this.btnTrue = new UserButtonControl();
            ((ISupportInitialize) this.dgvmessage).BeginInit();
            base.SuspendLayout();
            this.dgvmessage.AllowUserToAddRows = false;
            this.dgvmessage.AllowUserToDeleteRows = false;
            this.dgvmessage.AllowUserToOrderColumns = true;
            this.dgvmessage.AllowUserToResizeColumns = false;
            this.dgvmessage.AllowUserToResizeRows = false;
            this.dgvmessage.BackgroundColor = Color.White;
            this.dgvmessage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvmessage.Columns.AddRange(new DataGridViewColumn[] { this.Column1, this.Column2, this.Column3, this.Column4, this.Column5, this.Column6, this.Column7 });
            this.dgvmessage.Location = new Point(12, 55);
            this.dgvmessage.MultiSelect = false;
            this.dgvmessage.Name = "dgvmessage";
            this.dgvmessage.ReadOnly = true;
            this.dgvmessage.RowHeadersVisible = false;
            this.dgvmessage.RowTemplate.Height = 23;
            this.dgvmessage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvmessage.ShowEditingIcon = false;
            this.dgvmessage.Size = new Size(560, 235);

            this.dgvmessage.TabIndex = 0;
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "QuesType";
            this.Column1.HeaderText = "题型";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;

            this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "AllQuestionsCount";
            this.Column2.HeaderText = "试题数";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;

            this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "TrueQuestionsCount";
            this.Column3.HeaderText = "答对";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.DataPropertyName = "FalseQuestionsCount";
            this.Column4.HeaderText = "答错";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.DataPropertyName = "NullQuestionsCount";
            this.Column5.HeaderText = "未答";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.DataPropertyName = "CorrectProportions";
            this.Column6.HeaderText = "正确率";
            this.Column6.Name = "Column6";
            this.Column6.ReadOnly = true;
            this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.DataPropertyName = "LastScore";
            this.Column7.HeaderText = "得分";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 26.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label1.Location = new Point(175, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(231, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "本次测试结果";
            this.btnTrue.BackColor = Color.Transparent;
            this.btnTrue.BackImage1 = Properties.Resources.sureBtn01;
            this.btnTrue.BackImage2 = Properties.Resources.sureBtn02;
            this.btnTrue.BackImage3 = Properties.Resources.sureBtn03;
            this.btnTrue.ButtonText = "";
            this.btnTrue.Cursor = Cursors.Hand;
            this.btnTrue.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnTrue.ForeColor = Color.Black;
            this.btnTrue.Location = new Point(237, 299);
            this.btnTrue.Margin = new Padding(5);
            this.btnTrue.Name = "btnTrue";
            this.btnTrue.Size = new Size(117, 33);

            this.btnTrue.TabIndex = 2;
            this.btnTrue.Click += new EventHandler(this.btnTrue_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Properties.Resources.mainWinBg;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(584, 348);
            base.Controls.Add(this.btnTrue);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.dgvmessage);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = ((Icon) manager.GetObject("$this.Icon"));
            base.Name = "Results";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Results";
            base.Load += new EventHandler(this.Results_Load);
            ((ISupportInitialize) this.dgvmessage).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Styling comes before binding, so rows are created from the restyled row template.
        /// </summary>
        private void Results_Load(object sender, EventArgs e)
        {
            this.DataGridViewStyle(this.dgvmessage);
            this.ShowMessage();
        }

        /// <summary>
        /// Sums every row's counts and score into one "全部" row, then appends it to the shared list
        /// that the grid binds to.
        /// </summary>
        private void ShowMessage()
        {
            int trueCount = 0;
            int falseCount = 0;
            int nullCount = 0;
            double correctProportion = 0.0;
            decimal lastScore = 0M;
            int allCount = 0;
            int index = 0;
            // An empty list leaves all sums at zero, and the totals row still gets added.
            while (index < PublicProperty.socker.Count)
            {
                allCount += PublicProperty.socker[index].AllQuestionsCount;
                trueCount += PublicProperty.socker[index].TrueQuestionsCount;
                falseCount += PublicProperty.socker[index].FalseQuestionsCount;
                nullCount += PublicProperty.socker[index].NullQuestionsCount;
                correctProportion += PublicProperty.socker[index].CorrectProportion;
                lastScore += PublicProperty.socker[index].LastScore;
                index++;
            }
            AB_Score item = new AB_Score {
                QuesType = "全部",
                AllQuestionsCount = allCount,
                TrueQuestionsCount = trueCount,
                FalseQuestionsCount = falseCount,
                NullQuestionsCount = nullCount,
                CorrectProportion = (allCount == 0) ? 0.0 : Convert.ToDouble((Convert.ToDecimal(trueCount) / Convert.ToDecimal(allCount)) * 100M)
            };
            // Rounds through a two-decimal string, so 77.777… becomes 77.78 and the display text
            // becomes "77.78%".
            correctProportion = Convert.ToDouble(item.CorrectProportion.ToString("0.00"));
            item.CorrectProportion = correctProportion;
            item.CorrectProportions = correctProportion.ToString() + "%";
            item.LastScore = lastScore;
            // The totals row stays in the shared list until the OK button replaces the list.
            PublicProperty.socker.Add(item);
            // Turning off generated columns keeps only the seven designer columns, which match
            // properties through DataPropertyName.
            this.dgvmessage.AutoGenerateColumns = false;
            this.dgvmessage.DataSource = PublicProperty.socker;
        }
    }
}
