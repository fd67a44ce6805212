namespace ZenbeTia
{
    partial class UC_Tmdetail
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Tmdetail));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panQueShow = new System.Windows.Forms.Panel();
            this.tvdatamessage = new System.Windows.Forms.TreeView();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "rootIcon.png");
            this.imageList1.Images.SetKeyName(1, "collapse.png");
            this.imageList1.Images.SetKeyName(2, "unfold.png");
            this.imageList1.Images.SetKeyName(3, "lastIcon.png");
            // 
            // panQueShow
            // 
            this.panQueShow.BackColor = System.Drawing.Color.White;
            this.panQueShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panQueShow.Location = new System.Drawing.Point(217, 0);
            this.panQueShow.Margin = new System.Windows.Forms.Padding(0);
            this.panQueShow.Name = "panQueShow";
            this.panQueShow.Size = new System.Drawing.Size(672, 473);
            this.panQueShow.TabIndex = 10;
            // 
            // tvdatamessage
            // 
            this.tvdatamessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tvdatamessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvdatamessage.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvdatamessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tvdatamessage.ForeColor = System.Drawing.Color.Black;
            this.tvdatamessage.ImageKey = "folder_remove.png";
            this.tvdatamessage.ImageList = this.imageList1;
            this.tvdatamessage.ItemHeight = 20;
            this.tvdatamessage.Location = new System.Drawing.Point(0, 0);
            this.tvdatamessage.Margin = new System.Windows.Forms.Padding(0);
            this.tvdatamessage.Name = "tvdatamessage";
            this.tvdatamessage.SelectedImageIndex = 0;
            this.tvdatamessage.Size = new System.Drawing.Size(217, 473);
            this.tvdatamessage.TabIndex = 9;
            this.tvdatamessage.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvdatamessage_AfterSelect);
            this.tvdatamessage.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvdatamessage_NodeMouseClick);
            // 
            // UC_Tmdetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panQueShow);
            this.Controls.Add(this.tvdatamessage);
            this.Name = "UC_Tmdetail";
            this.Size = new System.Drawing.Size(889, 473);
            this.Load += new System.EventHandler(this.UC_Tmdetail_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panQueShow;
        private System.Windows.Forms.TreeView tvdatamessage;
    }
}
