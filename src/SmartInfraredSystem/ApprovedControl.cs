/*
 * Shows infrared records in a read-only grid with a live text filter. The constructor that takes
 * the main form sets its title and opens a database context. After the designer layout exists, it
 * calls Initialize to load the records and bind them to the grid columns. Typing in the search box
 * rebinds the grid to a filtered copy of the loaded list. The grid's CellFormatting handler fills
 * dotted column paths such as Customer.Name by reflection.
 */
using System.ComponentModel;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using MelvinorDB;
using StackedHeader;

namespace SmartInfraredSystem;

public class ApprovedControl : UserControl
{
    private melvinordbContext _dbContext;
    private List<InfraredRecord> _records;
    private List<Customer> _customers;
    private Form1 _mainForm;
    private IContainer components;

    /// <summary>
    /// Builds only the layout; no database context is created and nothing is loaded.
    /// </summary>
    public ApprovedControl()
    {
        InitializeComponent();
    }

    public ApprovedControl(Form1 mainForm)
    {
        mainForm.Title = "For Approval";
        _dbContext = new melvinordbContext(Program.ConnectionString);
        // Initialize must run after this call, because it sets properties on grid columns that
        // InitializeComponent creates.
        InitializeComponent();
        Initialize();
    }


    public void Initialize()
    {
        //Load grid
        _records = InfraredRecord.GetRecords();
        _customers = _dbContext.Customers.ToList();
        // With column generation off, only the designer columns appear, each reading the record
        // property named by its DataPropertyName.
        recordsDGV.AutoGenerateColumns = false;
        recordsDGV.DataSource = _records;
        CustomerCol.DataPropertyName = "Customer.Name";
        RefNoCol.DataPropertyName = "RefNo";
        DateCol.DataPropertyName = "RefDate";

        var userRoles = _dbContext.UserRoles.Include(up => up.User)
            .Include(up => up.Role).ToList();

        var assistants = userRoles
            .Where(x => x.Role.Name.Equals("Assistant Thermographer"))
            .Select(ur => new
            {
                ur.User.Id,
                ur.User.Fullname,
                ur.Role.Name
            }).ToList();

        var certifiedThermographer = userRoles
            .Where(x => x.Role.Name.Equals("Certified Thermographer - 1"))
            .Select(ur => new
            {
                ur.User.Id,
                ur.User.Fullname,
                ur.Role.Name
            }).FirstOrDefault();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        var dataGridViewCellStyle4 = new DataGridViewCellStyle();
        infraredRecordBindingSource = new BindingSource(components);
        panel2 = new Panel();
        recordsDGV = new DataGridView();
        RefNoCol = new DataGridViewTextBoxColumn();
        CustomerCol = new DataGridViewTextBoxColumn();
        DateCol = new DataGridViewTextBoxColumn();
        ActionCol = new DataGridViewButtonColumn();
        panel1 = new Panel();
        Search = new Label();
        searchTextBox = new TextBox();
        ((ISupportInitialize)infraredRecordBindingSource).BeginInit();
        panel2.SuspendLayout();
        ((ISupportInitialize)recordsDGV).BeginInit();
        panel1.SuspendLayout();
        SuspendLayout();
        // 
        // infraredRecordBindingSource
        // 
        infraredRecordBindingSource.DataSource = typeof(InfraredRecord);
        // 
        // panel2
        // 
        panel2.Controls.Add(recordsDGV);
        panel2.Dock = DockStyle.Fill;
        panel2.Location = new Point(0, 80);
        panel2.Name = "panel2";
        panel2.Size = new Size(1035, 517);
        panel2.TabIndex = 3;
        // 
        // recordsDGV
        // 
        recordsDGV.AllowUserToAddRows = false;
        recordsDGV.AllowUserToDeleteRows = false;
        recordsDGV.AllowUserToResizeColumns = false;
        recordsDGV.AllowUserToResizeRows = false;
        recordsDGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        recordsDGV.BackgroundColor = SystemColors.ButtonFace;
        recordsDGV.BorderStyle = BorderStyle.None;
        recordsDGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        recordsDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        recordsDGV.Columns.AddRange(new DataGridViewColumn[] { RefNoCol, CustomerCol, DateCol, ActionCol });
        recordsDGV.Dock = DockStyle.Fill;
        recordsDGV.Location = new Point(0, 0);
        recordsDGV.MultiSelect = false;
        recordsDGV.Name = "recordsDGV";
        recordsDGV.ReadOnly = true;
        recordsDGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
        recordsDGV.RowHeadersVisible = false;
        recordsDGV.RowTemplate.Height = 25;
        recordsDGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        recordsDGV.Size = new Size(1035, 517);
        recordsDGV.TabIndex = 3;
        recordsDGV.CellFormatting += recordsDGV_CellFormatting;
        // 
        // RefNoCol
        // 
        RefNoCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
        RefNoCol.FillWeight = 67.430244F;
        RefNoCol.DataPropertyName = "RefNo";
        RefNoCol.HeaderText = "Ref No.";
        RefNoCol.Name = "RefNoCol";
        RefNoCol.ReadOnly = true;
        // 
        // CustomerCol
        // 
        CustomerCol.DataPropertyName = "Customer.Name";
        CustomerCol.FillWeight = 67.430244F;
        CustomerCol.HeaderText = "Customer Name";
        CustomerCol.Name = "CustomerCol";
        CustomerCol.ReadOnly = true;
        // 
        // DateCol
        // 
        DateCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
        dataGridViewCellStyle4.Format = "d";
        dataGridViewCellStyle4.NullValue = null;
        DateCol.DefaultCellStyle = dataGridViewCellStyle4;
        DateCol.FillWeight = 67.430244F;
        DateCol.DataPropertyName = "RefDate";
        DateCol.HeaderText = "Date";
        DateCol.Name = "DateCol";
        DateCol.ReadOnly = true;
        // 
        // ActionCol
        // 
        ActionCol.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
        ActionCol.HeaderText = "Edit";
        ActionCol.Name = "ActionCol";
        ActionCol.ReadOnly = true;
        ActionCol.Text = "Edit";
        ActionCol.UseColumnTextForButtonValue = true;
        // 
        // panel1
        // 
        panel1.Controls.Add(Search);
        panel1.Controls.Add(searchTextBox);
        panel1.Dock = DockStyle.Top;
        panel1.Location = new Point(0, 0);
        panel1.Name = "panel1";
        panel1.Size = new Size(1035, 80);
        panel1.TabIndex = 2;
        // 
        // Search
        // 
        Search.AutoSize = true;
        Search.Location = new Point(20, 48);
        Search.Name = "Search";
        Search.Size = new Size(42, 15);
        Search.TabIndex = 3;
        Search.Text = "Search";
        // 
        // searchTextBox
        // 
        searchTextBox.Location = new Point(95, 40);
        searchTextBox.Name = "searchTextBox";
        searchTextBox.Size = new Size(551, 23);
        searchTextBox.TabIndex = 2;
        searchTextBox.TextChanged += searchTextBox_TextChanged;
        // 
        // ApprovedControl
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(panel2);
        Controls.Add(panel1);
        Name = "ApprovalControl";
        Size = new Size(1035, 597);
        ((ISupportInitialize)infraredRecordBindingSource).EndInit();
        panel2.ResumeLayout(false);
        ((ISupportInitialize)recordsDGV).EndInit();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        ResumeLayout(false);
    }

    private void recordsDGV_CellFormatting(object? sender, DataGridViewCellFormattingEventArgs e)
    {
        var column = recordsDGV.Columns[e.ColumnIndex];
        if (column.DataPropertyName.Contains("."))
        {
            // Walks the dotted path from the row's bound record one property at a time. The loop
            // stops early on null, so a record with no Customer shows an empty cell instead of
            // throwing.
            object referenceValue = recordsDGV.Rows[e.RowIndex].DataBoundItem;
            
            var propertyChain = column.DataPropertyName.Split('.');
            
            for (int i = 0; i < propertyChain.Length && referenceValue != null; i++)
            {
                referenceValue = referenceValue
                    .GetType()
                    .GetProperty(propertyChain[i])
                    .GetValue(referenceValue);
            }

            e.Value = referenceValue;
        }
    }

    #endregion

    private BindingSource infraredRecordBindingSource;
    private Panel panel2;
    private DataGridView recordsDGV;
    private Panel panel1;
    private DataGridViewTextBoxColumn RefNoCol;
    private DataGridViewTextBoxColumn CustomerCol;
    private DataGridViewTextBoxColumn DateCol;
    private DataGridViewButtonColumn ActionCol;
    private Label Search;
    private TextBox searchTextBox;

    private void searchTextBox_TextChanged(object sender, EventArgs e)
    {
        var searchText = searchTextBox.Text.ToLower();

        // Filters the full _records list, not the grid's current source, so deleting text widens
        // the match again. An empty box matches every record, and a null Customer counts as no
        // match.
        var filteredRecords = _records
            .Where(x => x.Refno.ToString().Contains(searchText) ||
                        x.Customer?.Name.ToLower().Contains(searchText) == true)
            .ToList();
        recordsDGV.DataSource = filteredRecords;
    }
}
