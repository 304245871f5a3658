using System;
using System.Drawing;
using System.Windows.Forms;

namespace StackedHeader
{
    /// <summary>
    /// Draws the dotted header texts of a grid as stacked headers: "ΔT.Temp Diff" shows ΔT over
    /// Temp Diff.
    /// </summary>
    public class StackedHeaderDecorator
    {
        #region Fields

        private readonly IStackedHeaderGenerator objStackedHeaderGenerator = StackedHeaderGenerator.Instance;
        private readonly DataGridView objDataGrid;
        private readonly StringFormat objFormat;
        private Graphics objGraphics;

        #endregion

        #region Constructor

        /// <summary>
        /// Gives the grid one header row per level and draws the headers on each paint
        /// </summary>
        public StackedHeaderDecorator(DataGridView objDataGrid)
        {
            this.objDataGrid = objDataGrid;
            this.objFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

            Int32 iLevels = NoOfLevels(objStackedHeaderGenerator.GenerateStackedHeader(objDataGrid));
            objDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            objDataGrid.ColumnHeadersHeight = iLevels * (objDataGrid.Font.Height + 8);

            objDataGrid.Paint += objDataGrid_Paint;
            objDataGrid.Scroll += (sender, e) => objDataGrid.Invalidate();
            objDataGrid.ColumnWidthChanged += (sender, e) => objDataGrid.Invalidate();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds and measures the header tree, then draws it over the grid's header band
        /// </summary>
        public Header RenderHeaders(Graphics objGraphics)
        {
            Header objHeaderTree = objStackedHeaderGenerator.GenerateStackedHeader(objDataGrid);
            objHeaderTree.Measure(objDataGrid, 0, objDataGrid.ColumnHeadersHeight / NoOfLevels(objHeaderTree));

            this.objGraphics = objGraphics;
            objHeaderTree.AcceptRenderer(this);
            return objHeaderTree;
        }

        /// <summary>
        /// Draws one header as a header cell with its text centred
        /// </summary>
        public void Render(Header objHeader)
        {
            Rectangle objColumnRect = objDataGrid.GetCellDisplayRectangle(objHeader.ColumnId, -1, false);
            if (objHeader.Width == 0 || objColumnRect.IsEmpty)
            {
                return;
            }

            Rectangle objRect = new Rectangle(objColumnRect.X, objHeader.Y, objHeader.Width - 1, objHeader.Height - 1);
            DataGridViewCellStyle objStyle = objDataGrid.ColumnHeadersDefaultCellStyle;

            using (Brush objBackBrush = new SolidBrush(objStyle.BackColor))
            using (Brush objForeBrush = new SolidBrush(objStyle.ForeColor))
            using (Pen objPen = new Pen(objDataGrid.GridColor))
            {
                objGraphics.FillRectangle(objBackBrush, objRect);
                objGraphics.DrawRectangle(objPen, objRect);
                objGraphics.DrawString(objHeader.Name, objStyle.Font ?? objDataGrid.Font, objForeBrush, objRect, objFormat);
            }
        }

        #endregion

        #region Private Methods

        private void objDataGrid_Paint(object sender, PaintEventArgs e)
        {
            RenderHeaders(e.Graphics);
        }

        /// <summary>
        /// The number of header rows: named nodes on the longest path
        /// </summary>
        private static Int32 NoOfLevels(Header objHeader)
        {
            Int32 iLevels = 0;
            foreach (Header objChild in objHeader.Children)
            {
                iLevels = Math.Max(iLevels, NoOfLevels(objChild));
            }

            return iLevels + (String.IsNullOrEmpty(objHeader.Name.Trim()) ? 0 : 1);
        }

        #endregion
    }
}
