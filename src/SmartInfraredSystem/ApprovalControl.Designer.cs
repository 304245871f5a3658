namespace SmartInfraredSystem
{
    partial class ApprovalControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.infraredRecordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new Panel();
            this.recordsDGV = new System.Windows.Forms.DataGridView();
            this.RefNoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RemarksCol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.ActionCol = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new Panel();
            this.typeLabel = new Label();
            this.Search = new System.Windows.Forms.Label();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.infraredRecordBindingSource)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordsDGV)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // infraredRecordBindingSource
            // 
            this.infraredRecordBindingSource.DataSource = typeof(MelvinorDB.InfraredRecord);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.recordsDGV);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 80);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panel2.Size = new System.Drawing.Size(1033, 515);
            this.panel2.TabIndex = 3;
            // 
            // recordsDGV
            // 
            this.recordsDGV.AllowUserToAddRows = false;
            this.recordsDGV.AllowUserToDeleteRows = false;
            this.recordsDGV.AllowUserToResizeColumns = false;
            this.recordsDGV.AllowUserToResizeRows = false;
            this.recordsDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.recordsDGV.BackgroundColor = System.Drawing.SystemColors.Control;
            this.recordsDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.recordsDGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.recordsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.recordsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RefNoCol,
            this.CustomerCol,
            this.RemarksCol,
            this.ActionCol});
            this.recordsDGV.Dock = DockStyle.Fill;
            this.recordsDGV.Location = new System.Drawing.Point(20, 0);
            this.recordsDGV.MultiSelect = false;
            this.recordsDGV.Name = "recordsDGV";
            this.recordsDGV.ReadOnly = true;
            this.recordsDGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.recordsDGV.RowHeadersVisible = false;
            this.recordsDGV.RowTemplate.Height = 25;
            this.recordsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.recordsDGV.Size = new System.Drawing.Size(993, 515);
            this.recordsDGV.TabIndex = 3;
            this.recordsDGV.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.recordsDGV_CellContentClick);
            this.recordsDGV.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.recordsDGV_CellFormatting);
            this.recordsDGV.Paint += new System.Windows.Forms.PaintEventHandler(this.recordsDGV_Paint);
            // 
            // RefNoCol
            // 
            this.RefNoCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.RefNoCol.FillWeight = 67.430244F;
            this.RefNoCol.HeaderText = "Ref No.";
            this.RefNoCol.Name = "RefNoCol";
            this.RefNoCol.ReadOnly = true;
            // 
            // CustomerCol
            // 
            this.CustomerCol.DataPropertyName = "Customer.Name";
            this.CustomerCol.FillWeight = 67.430244F;
            this.CustomerCol.HeaderText = "Customer Name";
            this.CustomerCol.Name = "CustomerCol";
            this.CustomerCol.ReadOnly = true;
            // 
            // RemarksCol
            // 
            this.RemarksCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.Format = "d";
            this.RemarksCol.DefaultCellStyle = dataGridViewCellStyle1;
            this.RemarksCol.FillWeight = 67.430244F;
            this.RemarksCol.HeaderText = "Remarks";
            this.RemarksCol.Name = "RemarksCol";
            this.RemarksCol.ReadOnly = true;
            this.RemarksCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.RemarksCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.RemarksCol.Text = "View Remarks";
            this.RemarksCol.UseColumnTextForButtonValue = true;
            // 
            // ActionCol
            // 
            this.ActionCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ActionCol.HeaderText = "Action";
            this.ActionCol.Name = "ActionCol";
            this.ActionCol.ReadOnly = true;
            this.ActionCol.Text = "Approve";
            this.ActionCol.UseColumnTextForButtonValue = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.typeLabel);
            this.panel1.Controls.Add(this.Search);
            this.panel1.Controls.Add(this.searchTextBox);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1033, 80);
            this.panel1.TabIndex = 2;
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.typeLabel.Location = new System.Drawing.Point(20, 0);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new System.Drawing.Size(71, 30);
            this.typeLabel.TabIndex = 4;
            this.typeLabel.Text = "label1";
            // 
            // Search
            // 
            this.Search.AutoSize = true;
            this.Search.Location = new System.Drawing.Point(20, 48);
            this.Search.Name = "Search";
            this.Search.Size = new System.Drawing.Size(42, 15);
            this.Search.TabIndex = 3;
            this.Search.Text = "Search";
            // 
            // searchTextBox
            // 
            this.searchTextBox.Location = new System.Drawing.Point(95, 40);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(551, 23);
            this.searchTextBox.TabIndex = 2;
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // ApprovalControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ApprovalControl";
            this.Size = new System.Drawing.Size(1033, 595);
            ((System.ComponentModel.ISupportInitialize)(this.infraredRecordBindingSource)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordsDGV)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Panel panel2;
        private System.Windows.Forms.DataGridView recordsDGV;
        private Panel panel1;
        private System.Windows.Forms.BindingSource infraredRecordBindingSource;
        private System.Windows.Forms.Label Search;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefNoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerCol;
        private System.Windows.Forms.DataGridViewButtonColumn RemarksCol;
        private System.Windows.Forms.DataGridViewButtonColumn ActionCol;
        private System.Windows.Forms.Label typeLabel;
    }
}
