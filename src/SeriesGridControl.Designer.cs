namespace ValdaRix.Viewer.UserControls {
    partial class SeriesGridControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.SeriesNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Modality = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Images = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SeriesInstanceUID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SeriesNumber,
            this.SeriesDescription,
            this.SeriesDate,
            this.SeriesTime,
            this.Modality,
            this.Images,
            this.SeriesInstanceUID});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1048, 150);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridView1_SortCompare);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // SeriesNumber
            // 
            this.SeriesNumber.HeaderText = "Series Number";
            this.SeriesNumber.Name = "SeriesNumber";
            this.SeriesNumber.ReadOnly = true;
            this.SeriesNumber.Width = 150;
            // 
            // SeriesDescription
            // 
            this.SeriesDescription.HeaderText = "Series Description";
            this.SeriesDescription.Name = "SeriesDescription";
            this.SeriesDescription.ReadOnly = true;
            this.SeriesDescription.Width = 200;
            // 
            // SeriesDate
            // 
            this.SeriesDate.HeaderText = "Series Date";
            this.SeriesDate.Name = "SeriesDate";
            this.SeriesDate.ReadOnly = true;
            // 
            // SeriesTime
            // 
            this.SeriesTime.HeaderText = "Series Time";
            this.SeriesTime.Name = "SeriesTime";
            this.SeriesTime.ReadOnly = true;
            // 
            // Modality
            // 
            this.Modality.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Modality.HeaderText = "Modality";
            this.Modality.Name = "Modality";
            this.Modality.ReadOnly = true;
            this.Modality.Width = 71;
            // 
            // Images
            // 
            this.Images.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Images.HeaderText = "Images";
            this.Images.Name = "Images";
            this.Images.ReadOnly = true;
            this.Images.Width = 66;
            // 
            // SeriesInstanceUID
            // 
            this.SeriesInstanceUID.HeaderText = "SeriesInstanceUID";
            this.SeriesInstanceUID.Name = "SeriesInstanceUID";
            this.SeriesInstanceUID.ReadOnly = true;
            this.SeriesInstanceUID.Visible = false;
            // 
            // SeriesGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "SeriesGridControl";
            this.Size = new System.Drawing.Size(1048, 150);
            this.Load += new System.EventHandler(this.SeriesGridControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Modality;
        private System.Windows.Forms.DataGridViewTextBoxColumn Images;
        private System.Windows.Forms.DataGridViewTextBoxColumn SeriesInstanceUID;
    }
}
