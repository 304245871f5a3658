namespace SmartInfraredSystem
{
    partial class EntryControl1_old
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
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            panel1 = new System.Windows.Forms.Panel();
            panel9 = new System.Windows.Forms.Panel();
            recordsDGV = new System.Windows.Forms.DataGridView();
            RefNoCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            DateCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel17 = new System.Windows.Forms.Panel();
            panel16 = new System.Windows.Forms.Panel();
            panel8 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            textBox4 = new System.Windows.Forms.TextBox();
            panel2 = new System.Windows.Forms.Panel();
            refDatePicker = new System.Windows.Forms.DateTimePicker();
            clearBtn = new System.Windows.Forms.Button();
            saveBtn = new System.Windows.Forms.Button();
            refNoText = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            customerAddressText = new System.Windows.Forms.TextBox();
            customerComboBox = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            addReportBtn = new System.Windows.Forms.Button();
            panel3 = new System.Windows.Forms.Panel();
            panel14 = new System.Windows.Forms.Panel();
            panel5 = new System.Windows.Forms.Panel();
            panel15 = new System.Windows.Forms.Panel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            dataGridView2 = new System.Windows.Forms.DataGridView();
            dataGridView3 = new System.Windows.Forms.DataGridView();
            dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Brand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            WireSizeCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            panel13 = new System.Windows.Forms.Panel();
            panel19 = new System.Windows.Forms.Panel();
            button1 = new System.Windows.Forms.Button();
            panel21 = new System.Windows.Forms.Panel();
            tabControl1 = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            panel4 = new System.Windows.Forms.Panel();
            ThermoTrackBar = new System.Windows.Forms.TrackBar();
            panel6 = new System.Windows.Forms.Panel();
            refTrackBar = new System.Windows.Forms.TrackBar();
            panel10 = new System.Windows.Forms.Panel();
            afterText = new System.Windows.Forms.TextBox();
            beforeText = new System.Windows.Forms.TextBox();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            panel11 = new System.Windows.Forms.Panel();
            previousText = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            reportNoText = new System.Windows.Forms.TextBox();
            panel7 = new System.Windows.Forms.Panel();
            thermoImage = new System.Windows.Forms.PictureBox();
            panel12 = new System.Windows.Forms.Panel();
            refImage = new System.Windows.Forms.PictureBox();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            inspectorCombo = new System.Windows.Forms.ComboBox();
            label22 = new System.Windows.Forms.Label();
            witnessText = new System.Windows.Forms.TextBox();
            label24 = new System.Windows.Forms.Label();
            dateText = new System.Windows.Forms.TextBox();
            actionText = new System.Windows.Forms.TextBox();
            label21 = new System.Windows.Forms.Label();
            recoText = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            evalText = new System.Windows.Forms.TextBox();
            label19 = new System.Windows.Forms.Label();
            byText = new System.Windows.Forms.TextBox();
            label18 = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            locationText = new System.Windows.Forms.TextBox();
            compText = new System.Windows.Forms.TextBox();
            equipText = new System.Windows.Forms.TextBox();
            label15 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            reportBindingNavigator = new CoreBindingNavigator2();
            panel20 = new System.Windows.Forms.Panel();
            label23 = new System.Windows.Forms.Label();
            infraredAnomallyBindingSource = new System.Windows.Forms.BindingSource(components);
            AnomallyHotSpotCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyDescCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyTempCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyTCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyTempDiffCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyEmissivityCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyStageCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            AnomallyLabelCol = new System.Windows.Forms.DataGridViewComboBoxColumn();
            panel1.SuspendLayout();
            panel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)recordsDGV).BeginInit();
            panel8.SuspendLayout();
            panel2.SuspendLayout();
            panel3.SuspendLayout();
            panel14.SuspendLayout();
            panel5.SuspendLayout();
            panel15.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView3).BeginInit();
            panel19.SuspendLayout();
            panel21.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ThermoTrackBar).BeginInit();
            panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)refTrackBar).BeginInit();
            panel10.SuspendLayout();
            panel11.SuspendLayout();
            panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)thermoImage).BeginInit();
            panel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)refImage).BeginInit();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)reportBindingNavigator).BeginInit();
            panel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)infraredAnomallyBindingSource).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(panel9);
            panel1.Controls.Add(panel8);
            panel1.Dock = System.Windows.Forms.DockStyle.Left;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(226, 862);
            panel1.TabIndex = 0;
            // 
            // panel9
            // 
            panel9.Controls.Add(recordsDGV);
            panel9.Controls.Add(panel17);
            panel9.Controls.Add(panel16);
            panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            panel9.Location = new System.Drawing.Point(0, 130);
            panel9.Name = "panel9";
            panel9.Size = new System.Drawing.Size(226, 732);
            panel9.TabIndex = 4;
            // 
            // recordsDGV
            // 
            recordsDGV.AllowUserToAddRows = false;
            recordsDGV.AllowUserToDeleteRows = false;
            recordsDGV.AllowUserToResizeColumns = false;
            recordsDGV.AllowUserToResizeRows = false;
            recordsDGV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            recordsDGV.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            recordsDGV.BorderStyle = System.Windows.Forms.BorderStyle.None;
            recordsDGV.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            recordsDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            recordsDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { RefNoCol, DateCol });
            recordsDGV.Dock = System.Windows.Forms.DockStyle.Fill;
            recordsDGV.Location = new System.Drawing.Point(10, 0);
            recordsDGV.MultiSelect = false;
            recordsDGV.Name = "recordsDGV";
            recordsDGV.ReadOnly = true;
            recordsDGV.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            recordsDGV.RowHeadersVisible = false;
            recordsDGV.RowTemplate.Height = 25;
            recordsDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            recordsDGV.Size = new System.Drawing.Size(206, 732);
            recordsDGV.TabIndex = 2;
            recordsDGV.CellClick += recordsDGV_CellClick;
            // 
            // RefNoCol
            // 
            RefNoCol.DataPropertyName = "RefNo";
            RefNoCol.HeaderText = "Ref No.";
            RefNoCol.Name = "RefNoCol";
            RefNoCol.ReadOnly = true;
            // 
            // DateCol
            // 
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            DateCol.DefaultCellStyle = dataGridViewCellStyle1;
            DateCol.DataPropertyName = "RefDate";
            DateCol.HeaderText = "Date";
            DateCol.Name = "DateCol";
            DateCol.ReadOnly = true;
            // 
            // panel17
            // 
            panel17.Dock = System.Windows.Forms.DockStyle.Right;
            panel17.Location = new System.Drawing.Point(216, 0);
            panel17.Name = "panel17";
            panel17.Size = new System.Drawing.Size(10, 732);
            panel17.TabIndex = 1;
            // 
            // panel16
            // 
            panel16.Dock = System.Windows.Forms.DockStyle.Left;
            panel16.Location = new System.Drawing.Point(0, 0);
            panel16.Name = "panel16";
            panel16.Size = new System.Drawing.Size(10, 732);
            panel16.TabIndex = 0;
            // 
            // panel8
            // 
            panel8.Controls.Add(label5);
            panel8.Controls.Add(textBox4);
            panel8.Dock = System.Windows.Forms.DockStyle.Top;
            panel8.Location = new System.Drawing.Point(0, 0);
            panel8.Name = "panel8";
            panel8.Size = new System.Drawing.Size(226, 130);
            panel8.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(10, 83);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(45, 15);
            label5.TabIndex = 3;
            label5.Text = "Search:";
            // 
            // textBox4
            // 
            textBox4.Location = new System.Drawing.Point(10, 101);
            textBox4.Name = "textBox4";
            textBox4.Size = new System.Drawing.Size(180, 23);
            textBox4.TabIndex = 2;
            // 
            // panel2
            // 
            panel2.Controls.Add(refDatePicker);
            panel2.Controls.Add(clearBtn);
            panel2.Controls.Add(saveBtn);
            panel2.Controls.Add(refNoText);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(customerAddressText);
            panel2.Controls.Add(customerComboBox);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(label1);
            panel2.Dock = System.Windows.Forms.DockStyle.Top;
            panel2.Location = new System.Drawing.Point(226, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(989, 130);
            panel2.TabIndex = 1;
            // 
            // refDatePicker
            // 
            refDatePicker.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            refDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            refDatePicker.Location = new System.Drawing.Point(767, 60);
            refDatePicker.Name = "refDatePicker";
            refDatePicker.Size = new System.Drawing.Size(200, 23);
            refDatePicker.TabIndex = 10;
            // 
            // clearBtn
            // 
            clearBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            clearBtn.Location = new System.Drawing.Point(788, 89);
            clearBtn.Name = "clearBtn";
            clearBtn.Size = new System.Drawing.Size(89, 23);
            clearBtn.TabIndex = 9;
            clearBtn.Text = "Clear";
            clearBtn.UseVisualStyleBackColor = true;
            clearBtn.Click += clearBtn_Click;
            // 
            // saveBtn
            // 
            saveBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            saveBtn.Location = new System.Drawing.Point(878, 89);
            saveBtn.Name = "saveBtn";
            saveBtn.Size = new System.Drawing.Size(89, 23);
            saveBtn.TabIndex = 8;
            saveBtn.Text = "Add Record";
            saveBtn.UseVisualStyleBackColor = true;
            saveBtn.Click += saveBtn_Click;
            // 
            // refNoText
            // 
            refNoText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            refNoText.Location = new System.Drawing.Point(767, 19);
            refNoText.Name = "refNoText";
            refNoText.ReadOnly = true;
            refNoText.Size = new System.Drawing.Size(200, 23);
            refNoText.TabIndex = 6;
            refNoText.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            label4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(667, 63);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(86, 15);
            label4.TabIndex = 5;
            label4.Text = "Reference Date";
            // 
            // label3
            // 
            label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(667, 27);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(81, 15);
            label3.TabIndex = 4;
            label3.Text = "Reference No.";
            // 
            // customerAddressText
            // 
            customerAddressText.Location = new System.Drawing.Point(89, 55);
            customerAddressText.Multiline = true;
            customerAddressText.Name = "customerAddressText";
            customerAddressText.ReadOnly = true;
            customerAddressText.Size = new System.Drawing.Size(551, 57);
            customerAddressText.TabIndex = 3;
            // 
            // customerComboBox
            // 
            customerComboBox.DisplayMember = "Id";
            customerComboBox.FormattingEnabled = true;
            customerComboBox.Location = new System.Drawing.Point(89, 19);
            customerComboBox.Name = "customerComboBox";
            customerComboBox.Size = new System.Drawing.Size(551, 23);
            customerComboBox.TabIndex = 2;
            customerComboBox.ValueMember = "Id";
            customerComboBox.SelectedIndexChanged += customerComboBox_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(14, 74);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(49, 15);
            label2.TabIndex = 1;
            label2.Text = "Address";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(59, 15);
            label1.TabIndex = 0;
            label1.Text = "Customer";
            // 
            // addReportBtn
            // 
            addReportBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            addReportBtn.Location = new System.Drawing.Point(788, 6);
            addReportBtn.Name = "addReportBtn";
            addReportBtn.Size = new System.Drawing.Size(114, 23);
            addReportBtn.TabIndex = 1;
            addReportBtn.Text = "PDF Download";
            addReportBtn.UseVisualStyleBackColor = true;
            addReportBtn.Click += addReportBtn_Click;
            // 
            // panel3
            // 
            panel3.Controls.Add(panel14);
            panel3.Controls.Add(panel19);
            panel3.Controls.Add(panel21);
            panel3.Controls.Add(panel20);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(226, 130);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(989, 732);
            panel3.TabIndex = 2;
            // 
            // panel14
            // 
            panel14.Controls.Add(panel5);
            panel14.Dock = System.Windows.Forms.DockStyle.Fill;
            panel14.Location = new System.Drawing.Point(0, 479);
            panel14.Name = "panel14";
            panel14.Size = new System.Drawing.Size(989, 217);
            panel14.TabIndex = 10;
            // 
            // panel5
            // 
            panel5.BackColor = System.Drawing.SystemColors.ControlLight;
            panel5.Controls.Add(panel15);
            panel5.Controls.Add(panel13);
            panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            panel5.Location = new System.Drawing.Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new System.Drawing.Size(989, 217);
            panel5.TabIndex = 1;
            // 
            // panel15
            // 
            panel15.Controls.Add(tableLayoutPanel2);
            panel15.Dock = System.Windows.Forms.DockStyle.Fill;
            panel15.Location = new System.Drawing.Point(0, 33);
            panel15.Name = "panel15";
            panel15.Size = new System.Drawing.Size(989, 184);
            panel15.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(dataGridView2, 0, 0);
            tableLayoutPanel2.Controls.Add(dataGridView3, 0, 2);
            tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 3;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 81.98198F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.018019F));
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            tableLayoutPanel2.Size = new System.Drawing.Size(989, 184);
            tableLayoutPanel2.TabIndex = 4;
            // 
            // dataGridView2
            // 
            dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { AnomallyHotSpotCol, AnomallyDescCol, AnomallyTempCol, AnomallyTCol, AnomallyTempDiffCol, AnomallyEmissivityCol, AnomallyStageCol, AnomallyLabelCol });
            dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            dataGridView2.Location = new System.Drawing.Point(3, 3);
            dataGridView2.MultiSelect = false;
            dataGridView2.Name = "dataGridView2";
            dataGridView2.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.RowTemplate.Height = 25;
            dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataGridView2.Size = new System.Drawing.Size(983, 66);
            dataGridView2.TabIndex = 3;
            dataGridView2.CellEndEdit += dataGridView2_CellEndEdit;
            dataGridView2.CellValueChanged += dataGridView2_CellValueChanged;
            dataGridView2.DataBindingComplete += dataGridView2_DataBindingComplete;
            dataGridView2.EditingControlShowing += dataGridView2_EditingControlShowing;
            // 
            // dataGridView3
            // 
            dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridView3.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dataGridView3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridView3.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            dataGridView3.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { dataGridViewTextBoxColumn3, dataGridViewTextBoxColumn4, Column5, Column6, Brand, WireSizeCol, Column7, Column8, Column9, Remarks });
            dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            dataGridView3.Location = new System.Drawing.Point(3, 90);
            dataGridView3.Name = "dataGridView3";
            dataGridView3.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridView3.RowHeadersVisible = false;
            dataGridView3.RowTemplate.Height = 25;
            dataGridView3.Size = new System.Drawing.Size(983, 91);
            dataGridView3.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewTextBoxColumn3.DataPropertyName = "Description";
            dataGridViewTextBoxColumn3.HeaderText = "Description";
            dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewTextBoxColumn4.DataPropertyName = "Rating";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            dataGridViewTextBoxColumn4.HeaderText = "AT Rating";
            dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            // 
            // Column5
            // 
            Column5.DataPropertyName = "Pole";
            Column5.HeaderText = "Pole";
            Column5.Name = "Column5";
            // 
            // Column6
            // 
            Column6.DataPropertyName = "BreakerType";
            Column6.HeaderText = "Type of Breaker";
            Column6.Name = "Column6";
            // 
            // Brand
            // 
            Brand.DataPropertyName = "Brand";
            Brand.HeaderText = "Brand";
            Brand.Name = "Brand";
            // 
            // WireSizeCol
            // 
            WireSizeCol.DataPropertyName = "WireSize";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            WireSizeCol.DefaultCellStyle = dataGridViewCellStyle5;
            WireSizeCol.HeaderText = "Size of Wire";
            WireSizeCol.Name = "WireSizeCol";
            // 
            // Column7
            // 
            Column7.DataPropertyName = "LoadA";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Column7.DefaultCellStyle = dataGridViewCellStyle6;
            Column7.HeaderText = "ØA";
            Column7.Name = "Column7";
            // 
            // Column8
            // 
            Column8.DataPropertyName = "LoadB";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Column8.DefaultCellStyle = dataGridViewCellStyle7;
            Column8.HeaderText = "ØB";
            Column8.Name = "Column8";
            // 
            // Column9
            // 
            Column9.DataPropertyName = "LoadC";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            Column9.DefaultCellStyle = dataGridViewCellStyle8;
            Column9.HeaderText = "ØC";
            Column9.Name = "Column9";
            // 
            // Remarks
            // 
            Remarks.DataPropertyName = "Remarks";
            Remarks.HeaderText = "Remarks";
            Remarks.Name = "Remarks";
            // 
            // panel13
            // 
            panel13.BackColor = System.Drawing.SystemColors.Control;
            panel13.Dock = System.Windows.Forms.DockStyle.Top;
            panel13.Location = new System.Drawing.Point(0, 0);
            panel13.Name = "panel13";
            panel13.Size = new System.Drawing.Size(989, 33);
            panel13.TabIndex = 0;
            // 
            // panel19
            // 
            panel19.Controls.Add(addReportBtn);
            panel19.Controls.Add(button1);
            panel19.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel19.Location = new System.Drawing.Point(0, 696);
            panel19.Name = "panel19";
            panel19.Size = new System.Drawing.Size(989, 36);
            panel19.TabIndex = 7;
            // 
            // button1
            // 
            button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            button1.Location = new System.Drawing.Point(908, 6);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(71, 23);
            button1.TabIndex = 9;
            button1.Text = "Save";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click;
            // 
            // panel21
            // 
            panel21.BackColor = System.Drawing.Color.Transparent;
            panel21.Controls.Add(tabControl1);
            panel21.Controls.Add(reportBindingNavigator);
            panel21.Dock = System.Windows.Forms.DockStyle.Top;
            panel21.Location = new System.Drawing.Point(0, 24);
            panel21.Name = "panel21";
            panel21.Size = new System.Drawing.Size(989, 455);
            panel21.TabIndex = 9;
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            tabControl1.ItemSize = new System.Drawing.Size(100, 20);
            tabControl1.Location = new System.Drawing.Point(0, 0);
            tabControl1.Margin = new System.Windows.Forms.Padding(3, 300, 3, 3);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(989, 430);
            tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            tabControl1.TabIndex = 7;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.SystemColors.Window;
            tabPage1.Controls.Add(tableLayoutPanel1);
            tabPage1.Location = new System.Drawing.Point(4, 24);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(981, 402);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Image";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
            tableLayoutPanel1.ColumnCount = 5;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.9168797F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.42056F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.6210017F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.42056F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.6210017F));
            tableLayoutPanel1.Controls.Add(panel4, 0, 1);
            tableLayoutPanel1.Controls.Add(panel6, 4, 1);
            tableLayoutPanel1.Controls.Add(panel10, 1, 0);
            tableLayoutPanel1.Controls.Add(panel11, 3, 0);
            tableLayoutPanel1.Controls.Add(panel7, 1, 1);
            tableLayoutPanel1.Controls.Add(panel12, 3, 1);
            tableLayoutPanel1.Controls.Add(label6, 1, 2);
            tableLayoutPanel1.Controls.Add(label7, 3, 2);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new System.Drawing.Size(975, 396);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // panel4
            // 
            panel4.Controls.Add(ThermoTrackBar);
            panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            panel4.Location = new System.Drawing.Point(3, 73);
            panel4.Name = "panel4";
            panel4.Size = new System.Drawing.Size(51, 300);
            panel4.TabIndex = 2;
            // 
            // ThermoTrackBar
            // 
            ThermoTrackBar.BackColor = System.Drawing.SystemColors.Window;
            ThermoTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            ThermoTrackBar.LargeChange = 1;
            ThermoTrackBar.Location = new System.Drawing.Point(0, 0);
            ThermoTrackBar.Maximum = 500;
            ThermoTrackBar.Minimum = 100;
            ThermoTrackBar.Name = "ThermoTrackBar";
            ThermoTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            ThermoTrackBar.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            ThermoTrackBar.RightToLeftLayout = true;
            ThermoTrackBar.Size = new System.Drawing.Size(51, 300);
            ThermoTrackBar.TabIndex = 5;
            ThermoTrackBar.TickFrequency = 10;
            ThermoTrackBar.Value = 100;
            ThermoTrackBar.ValueChanged += TrackBar_ValueChanged;
            // 
            // panel6
            // 
            panel6.Controls.Add(refTrackBar);
            panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            panel6.Location = new System.Drawing.Point(920, 73);
            panel6.Name = "panel6";
            panel6.Size = new System.Drawing.Size(52, 300);
            panel6.TabIndex = 3;
            // 
            // refTrackBar
            // 
            refTrackBar.BackColor = System.Drawing.SystemColors.Window;
            refTrackBar.Dock = System.Windows.Forms.DockStyle.Fill;
            refTrackBar.LargeChange = 1;
            refTrackBar.Location = new System.Drawing.Point(0, 0);
            refTrackBar.Maximum = 500;
            refTrackBar.Minimum = 100;
            refTrackBar.Name = "refTrackBar";
            refTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            refTrackBar.Size = new System.Drawing.Size(52, 300);
            refTrackBar.TabIndex = 6;
            refTrackBar.TickFrequency = 10;
            refTrackBar.Value = 100;
            refTrackBar.ValueChanged += TrackBar_ValueChanged;
            // 
            // panel10
            // 
            panel10.Controls.Add(afterText);
            panel10.Controls.Add(beforeText);
            panel10.Controls.Add(label10);
            panel10.Controls.Add(label11);
            panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            panel10.Location = new System.Drawing.Point(60, 3);
            panel10.Name = "panel10";
            panel10.Size = new System.Drawing.Size(397, 64);
            panel10.TabIndex = 4;
            // 
            // afterText
            // 
            afterText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            afterText.Location = new System.Drawing.Point(74, 39);
            afterText.Name = "afterText";
            afterText.Size = new System.Drawing.Size(180, 23);
            afterText.TabIndex = 10;
            // 
            // beforeText
            // 
            beforeText.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
            beforeText.Location = new System.Drawing.Point(74, 9);
            beforeText.Name = "beforeText";
            beforeText.Size = new System.Drawing.Size(180, 23);
            beforeText.TabIndex = 8;
            // 
            // label10
            // 
            label10.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(3, 42);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(54, 15);
            label10.TabIndex = 5;
            label10.Text = "After PM";
            // 
            // label11
            // 
            label11.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(3, 11);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(62, 15);
            label11.TabIndex = 4;
            label11.Text = "Before PM";
            // 
            // panel11
            // 
            panel11.Controls.Add(previousText);
            panel11.Controls.Add(label9);
            panel11.Controls.Add(label8);
            panel11.Controls.Add(reportNoText);
            panel11.Dock = System.Windows.Forms.DockStyle.Fill;
            panel11.Location = new System.Drawing.Point(517, 3);
            panel11.Name = "panel11";
            panel11.Size = new System.Drawing.Size(397, 64);
            panel11.TabIndex = 5;
            // 
            // previousText
            // 
            previousText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            previousText.Location = new System.Drawing.Point(194, 34);
            previousText.Name = "previousText";
            previousText.Size = new System.Drawing.Size(200, 23);
            previousText.TabIndex = 12;
            // 
            // label9
            // 
            label9.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(96, 42);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(80, 15);
            label9.TabIndex = 11;
            label9.Text = "Previous Scan";
            // 
            // label8
            // 
            label8.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(96, 11);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(64, 15);
            label8.TabIndex = 10;
            label8.Text = "Report No.";
            // 
            // reportNoText
            // 
            reportNoText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            reportNoText.Location = new System.Drawing.Point(194, 7);
            reportNoText.Name = "reportNoText";
            reportNoText.Size = new System.Drawing.Size(200, 23);
            reportNoText.TabIndex = 8;
            reportNoText.TextChanged += reportNoText_TextChanged;
            // 
            // panel7
            // 
            panel7.AutoScroll = true;
            panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel7.Controls.Add(thermoImage);
            panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            panel7.Location = new System.Drawing.Point(60, 73);
            panel7.Name = "panel7";
            panel7.Size = new System.Drawing.Size(397, 300);
            panel7.TabIndex = 6;
            panel7.Click += Panel_Click;
            panel7.MouseEnter += Panel_MouseEnter;
            panel7.MouseLeave += Panel_MouseLeave;
            // 
            // thermoImage
            // 
            thermoImage.BackColor = System.Drawing.Color.Transparent;
            thermoImage.Location = new System.Drawing.Point(0, 0);
            thermoImage.Name = "thermoImage";
            thermoImage.Size = new System.Drawing.Size(10, 10);
            thermoImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            thermoImage.TabIndex = 1;
            thermoImage.TabStop = false;
            thermoImage.MouseDown += PictureBox_MouseDown;
            thermoImage.MouseMove += PictureBox_MouseMove;
            thermoImage.MouseUp += PictureBox_MouseUp;
            // 
            // panel12
            // 
            panel12.AutoScroll = true;
            panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel12.Controls.Add(refImage);
            panel12.Dock = System.Windows.Forms.DockStyle.Fill;
            panel12.Location = new System.Drawing.Point(517, 73);
            panel12.Name = "panel12";
            panel12.Size = new System.Drawing.Size(397, 300);
            panel12.TabIndex = 7;
            panel12.Click += Panel_Click;
            panel12.MouseEnter += Panel_MouseEnter;
            panel12.MouseLeave += Panel_MouseLeave;
            // 
            // refImage
            // 
            refImage.BackColor = System.Drawing.Color.Transparent;
            refImage.Location = new System.Drawing.Point(0, 0);
            refImage.Name = "refImage";
            refImage.Size = new System.Drawing.Size(10, 10);
            refImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            refImage.TabIndex = 2;
            refImage.TabStop = false;
            refImage.MouseDown += PictureBox_MouseDown;
            refImage.MouseMove += PictureBox_MouseMove;
            refImage.MouseUp += PictureBox_MouseUp;
            // 
            // label6
            // 
            label6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label6.Location = new System.Drawing.Point(60, 376);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(397, 15);
            label6.TabIndex = 8;
            label6.Text = "Thermograph";
            label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label7
            // 
            label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label7.AutoSize = true;
            label7.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label7.Location = new System.Drawing.Point(517, 376);
            label7.Name = "label7";
            label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            label7.Size = new System.Drawing.Size(397, 15);
            label7.TabIndex = 9;
            label7.Text = "Reference";
            label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.SystemColors.Window;
            tabPage2.Controls.Add(inspectorCombo);
            tabPage2.Controls.Add(label22);
            tabPage2.Controls.Add(witnessText);
            tabPage2.Controls.Add(label24);
            tabPage2.Controls.Add(dateText);
            tabPage2.Controls.Add(actionText);
            tabPage2.Controls.Add(label21);
            tabPage2.Controls.Add(recoText);
            tabPage2.Controls.Add(label20);
            tabPage2.Controls.Add(evalText);
            tabPage2.Controls.Add(label19);
            tabPage2.Controls.Add(byText);
            tabPage2.Controls.Add(label18);
            tabPage2.Controls.Add(label17);
            tabPage2.Controls.Add(label16);
            tabPage2.Controls.Add(locationText);
            tabPage2.Controls.Add(compText);
            tabPage2.Controls.Add(equipText);
            tabPage2.Controls.Add(label15);
            tabPage2.Controls.Add(label14);
            tabPage2.Controls.Add(label13);
            tabPage2.Controls.Add(label12);
            tabPage2.Location = new System.Drawing.Point(4, 24);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(981, 402);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Details";
            // 
            // inspectorCombo
            // 
            inspectorCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            inspectorCombo.FormattingEnabled = true;
            inspectorCombo.Location = new System.Drawing.Point(740, 160);
            inspectorCombo.Name = "inspectorCombo";
            inspectorCombo.Size = new System.Drawing.Size(223, 23);
            inspectorCombo.TabIndex = 25;
            inspectorCombo.SelectedIndexChanged += inspectorCombo_SelectedIndexChanged;
            // 
            // label22
            // 
            label22.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label22.AutoSize = true;
            label22.Location = new System.Drawing.Point(740, 185);
            label22.Name = "label22";
            label22.Size = new System.Drawing.Size(80, 15);
            label22.TabIndex = 24;
            label22.Text = "Witnessed by:";
            // 
            // witnessText
            // 
            witnessText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            witnessText.Location = new System.Drawing.Point(740, 203);
            witnessText.Name = "witnessText";
            witnessText.Size = new System.Drawing.Size(223, 23);
            witnessText.TabIndex = 23;
            // 
            // label24
            // 
            label24.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label24.AutoSize = true;
            label24.Location = new System.Drawing.Point(740, 138);
            label24.Name = "label24";
            label24.Size = new System.Drawing.Size(77, 15);
            label24.TabIndex = 19;
            label24.Text = "Inspected by:";
            // 
            // dateText
            // 
            dateText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            dateText.Location = new System.Drawing.Point(786, 79);
            dateText.Name = "dateText";
            dateText.Size = new System.Drawing.Size(177, 23);
            dateText.TabIndex = 18;
            // 
            // actionText
            // 
            actionText.Location = new System.Drawing.Point(46, 344);
            actionText.Multiline = true;
            actionText.Name = "actionText";
            actionText.Size = new System.Drawing.Size(674, 52);
            actionText.TabIndex = 17;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Location = new System.Drawing.Point(46, 326);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(132, 15);
            label21.TabIndex = 16;
            label21.Text = "Corrective Action Taken";
            // 
            // recoText
            // 
            recoText.Location = new System.Drawing.Point(46, 258);
            recoText.Multiline = true;
            recoText.Name = "recoText";
            recoText.Size = new System.Drawing.Size(674, 50);
            recoText.TabIndex = 15;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Location = new System.Drawing.Point(46, 237);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(102, 15);
            label20.TabIndex = 14;
            label20.Text = "Recommendation";
            // 
            // evalText
            // 
            evalText.Location = new System.Drawing.Point(46, 159);
            evalText.Multiline = true;
            evalText.Name = "evalText";
            evalText.Size = new System.Drawing.Size(674, 68);
            evalText.TabIndex = 13;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Location = new System.Drawing.Point(46, 138);
            label19.Name = "label19";
            label19.Size = new System.Drawing.Size(62, 15);
            label19.TabIndex = 12;
            label19.Text = "Evaluation";
            // 
            // byText
            // 
            byText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            byText.Location = new System.Drawing.Point(784, 46);
            byText.Name = "byText";
            byText.Size = new System.Drawing.Size(179, 23);
            byText.TabIndex = 10;
            // 
            // label18
            // 
            label18.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label18.AutoSize = true;
            label18.Location = new System.Drawing.Point(740, 80);
            label18.Name = "label18";
            label18.Size = new System.Drawing.Size(31, 15);
            label18.TabIndex = 9;
            label18.Text = "Date";
            // 
            // label17
            // 
            label17.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label17.AutoSize = true;
            label17.Location = new System.Drawing.Point(740, 54);
            label17.Name = "label17";
            label17.Size = new System.Drawing.Size(20, 15);
            label17.TabIndex = 8;
            label17.Text = "By";
            // 
            // label16
            // 
            label16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(740, 25);
            label16.Name = "label16";
            label16.Size = new System.Drawing.Size(96, 15);
            label16.TabIndex = 7;
            label16.Text = "Correction Taken";
            // 
            // locationText
            // 
            locationText.Location = new System.Drawing.Point(138, 103);
            locationText.Name = "locationText";
            locationText.Size = new System.Drawing.Size(582, 23);
            locationText.TabIndex = 6;
            // 
            // compText
            // 
            compText.Location = new System.Drawing.Point(138, 74);
            compText.Name = "compText";
            compText.Size = new System.Drawing.Size(582, 23);
            compText.TabIndex = 5;
            // 
            // equipText
            // 
            equipText.Location = new System.Drawing.Point(138, 43);
            equipText.Name = "equipText";
            equipText.Size = new System.Drawing.Size(582, 23);
            equipText.TabIndex = 4;
            equipText.Tag = "Equipment";
            // 
            // label15
            // 
            label15.AutoSize = true;
            label15.Location = new System.Drawing.Point(46, 114);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(53, 15);
            label15.TabIndex = 3;
            label15.Text = "Location";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(46, 85);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(71, 15);
            label14.TabIndex = 2;
            label14.Text = "Component";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(46, 54);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(79, 15);
            label13.TabIndex = 1;
            label13.Text = "Equipment ID";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(46, 25);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(53, 15);
            label12.TabIndex = 0;
            label12.Text = "Location";
            // 
            // reportBindingNavigator
            // 
            reportBindingNavigator.AddNewItem.Click += reportBindingNavigatorAddNewItem_Click;
            reportBindingNavigator.AddNewItem.Enabled = true;
            reportBindingNavigator.AddNewItem = null;
            reportBindingNavigator.BackColor = System.Drawing.SystemColors.ControlLightLight;
            reportBindingNavigator.Dock = System.Windows.Forms.DockStyle.Bottom;
            reportBindingNavigator.Location = new System.Drawing.Point(0, 430);
            reportBindingNavigator.Name = "reportBindingNavigator";
            reportBindingNavigator.Size = new System.Drawing.Size(989, 25);
            reportBindingNavigator.TabIndex = 0;
            reportBindingNavigator.Text = "coreBindingNavigator1";
            // 
            // panel20
            // 
            panel20.BackColor = System.Drawing.Color.LightGray;
            panel20.Controls.Add(label23);
            panel20.Dock = System.Windows.Forms.DockStyle.Top;
            panel20.Location = new System.Drawing.Point(0, 0);
            panel20.Name = "panel20";
            panel20.Size = new System.Drawing.Size(989, 24);
            panel20.TabIndex = 8;
            // 
            // label23
            // 
            label23.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            label23.ForeColor = System.Drawing.Color.Black;
            label23.Location = new System.Drawing.Point(14, 6);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(59, 15);
            label23.TabIndex = 0;
            label23.Text = "REPORTS";
            // 
            // infraredAnomallyBindingSource
            // 
            infraredAnomallyBindingSource.DataSource = typeof(MelvinorDB.InfraredAnomaly);
            // 
            // AnomallyHotSpotCol
            // 
            AnomallyHotSpotCol.DataPropertyName = "Hotspot";
            AnomallyHotSpotCol.HeaderText = "Hotspot";
            AnomallyHotSpotCol.Name = "AnomallyHotSpotCol";
            // 
            // AnomallyDescCol
            // 
            AnomallyDescCol.DataPropertyName = "Description";
            AnomallyDescCol.HeaderText = "Description";
            AnomallyDescCol.Name = "AnomallyDescCol";
            // 
            // AnomallyTempCol
            // 
            AnomallyTempCol.DataPropertyName = "Temp";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = "0";
            AnomallyTempCol.DefaultCellStyle = dataGridViewCellStyle9;
            AnomallyTempCol.HeaderText = "Temp ˚C";
            AnomallyTempCol.Name = "AnomallyTempCol";
            // 
            // AnomallyTCol
            // 
            AnomallyTCol.DataPropertyName = "Amb";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.Format = "N2";
            dataGridViewCellStyle10.NullValue = "0";
            AnomallyTCol.DefaultCellStyle = dataGridViewCellStyle10;
            AnomallyTCol.HeaderText = "Amb..T ˚C";
            AnomallyTCol.Name = "AnomallyTCol";
            // 
            // AnomallyTempDiffCol
            // 
            AnomallyTempDiffCol.DataPropertyName = "TempDifference";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.Format = "N2";
            dataGridViewCellStyle11.NullValue = "0";
            AnomallyTempDiffCol.DefaultCellStyle = dataGridViewCellStyle11;
            AnomallyTempDiffCol.HeaderText = "ΔT.Temp Diff";
            AnomallyTempDiffCol.Name = "AnomallyTempDiffCol";
            // 
            // AnomallyEmissivityCol
            // 
            AnomallyEmissivityCol.DataPropertyName = "Emissivity";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = "0";
            AnomallyEmissivityCol.DefaultCellStyle = dataGridViewCellStyle12;
            AnomallyEmissivityCol.HeaderText = "E.(Emissivity)";
            AnomallyEmissivityCol.Name = "AnomallyEmissivityCol";
            // 
            // AnomallyStageCol
            // 
            AnomallyStageCol.DataPropertyName = "Stage";
            AnomallyStageCol.HeaderText = "Stage";
            AnomallyStageCol.Name = "AnomallyStageCol";
            // 
            // AnomallyLabelCol
            // 
            AnomallyLabelCol.DataPropertyName = "AnomalyId";
            AnomallyLabelCol.HeaderText = "";
            AnomallyLabelCol.Name = "AnomallyLabelCol";
            AnomallyLabelCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            AnomallyLabelCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // EntryControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(panel3);
            Controls.Add(panel2);
            Controls.Add(panel1);
            Name = "EntryControl";
            Size = new System.Drawing.Size(1215, 862);
            Paint += EntryControl_Paint;
            KeyDown += EntryControl_KeyDown;
            panel1.ResumeLayout(false);
            panel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)recordsDGV).EndInit();
            panel8.ResumeLayout(false);
            panel8.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel3.ResumeLayout(false);
            panel14.ResumeLayout(false);
            panel5.ResumeLayout(false);
            panel15.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridView3).EndInit();
            panel19.ResumeLayout(false);
            panel21.ResumeLayout(false);
            panel21.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ThermoTrackBar).EndInit();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)refTrackBar).EndInit();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel11.ResumeLayout(false);
            panel11.PerformLayout();
            panel7.ResumeLayout(false);
            panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)thermoImage).EndInit();
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)refImage).EndInit();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)reportBindingNavigator).EndInit();
            panel20.ResumeLayout(false);
            panel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)infraredAnomallyBindingSource).EndInit();
            ResumeLayout(false);
        }

        private int zoomLevel = 100;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox refNoText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox customerAddressText;
        private System.Windows.Forms.ComboBox customerComboBox;
        private System.Windows.Forms.Button clearBtn;
        private System.Windows.Forms.Button saveBtn;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private CoreBindingNavigator2 reportBindingNavigator;
        private System.Windows.Forms.DataGridView recordsDGV;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TrackBar ThermoTrackBar;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TrackBar refTrackBar;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox reportNoText;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.PictureBox thermoImage;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.PictureBox refImage;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox actionText;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox recoText;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox evalText;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox byText;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox locationText;
        private System.Windows.Forms.TextBox compText;
        private System.Windows.Forms.TextBox equipText;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DateTimePicker refDatePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn RefNoCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn DateCol;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.TextBox beforeText;
        private System.Windows.Forms.TextBox afterText;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.TextBox previousText;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.TextBox dateText;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox witnessText;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.BindingSource infraredAnomallyBindingSource;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Brand;
        private System.Windows.Forms.DataGridViewTextBoxColumn WireSizeCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Remarks;
        private System.Windows.Forms.Button addReportBtn;
        private System.Windows.Forms.ComboBox inspectorCombo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyHotSpotCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyDescCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyTempCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyTCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyTempDiffCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyEmissivityCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn AnomallyStageCol;
        private System.Windows.Forms.DataGridViewComboBoxColumn AnomallyLabelCol;
        #endregion
    }
}
