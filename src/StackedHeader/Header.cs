using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StackedHeader
{
    /// <summary>
    /// Node of the stacked column header tree
    /// </summary>
    public class Header
    {

        #region Public Propertyies

        /// <summary>
        /// Get / Set children
        /// </summary>
        public List<Header> Children { get; set; }

        /// <summary>
        /// Get / Set text
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Get / Set x
        /// </summary>
        public Int32 X { get; set; }

        /// <summary>
        /// Get / Set y
        /// </summary>
        public Int32 Y { get; set; }

        /// <summary>
        /// Get / Set its width
        /// </summary>
        public Int32 Width { get; set; }

        /// <summary>
        /// Get / Set its height
        /// </summary>
        public Int32 Height { get; set; }

        /// <summary>
        /// Get/Set the ColumnId
        /// </summary>
        public Int32 ColumnId { get; set; }

        /// <summary>
        /// Get/Set whether the header 
        /// is frozen or not
        /// </summary>
        public Boolean Frozen { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new instance of Header class
        /// </summary>
        public Header()
        {
            this.Name = String.Empty;
            this.Children = new List<Header>();
            this.ColumnId = -1;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Measure Itself
        /// </summary>
        public void Measure(DataGridView objGrid, Int32 iY, Int32 iHeight)
        {
            // Width is reset because Measure runs again on every layout and the width is re-summed
            // from the children.
            this.Width = 0;

            if (this.Children.Count > 0)
            {
                // A node with a blank name takes no header row of its own, so its children start
                // at the same Y. The unnamed root built by the generator works this way.
                Int32 iNewY = (String.IsNullOrEmpty(this.Name.Trim())) ? iY : iY + iHeight;
                Boolean blnFirstChildColumn = false;

                foreach (Header objHeader in this.Children)
                {
                    objHeader.Measure(objGrid, iNewY, iHeight);//Measure Child

                    this.Width += objHeader.Width;//Calculate Width of the Column
                    // ColumnId comes from the first child that makes the running width nonzero.
                    // Hidden leading columns are skipped, so the parent lines up with its first
                    // visible column.
                    if (!blnFirstChildColumn && this.Width > 0)
                    {//Set the column id of its first child column
                        this.ColumnId = objHeader.ColumnId;
                        blnFirstChildColumn = true;//for maintain the ColumnId of the First ChildColumn
                    }
                }
            }
            else
            {
                // A leaf keeps width 0 when it has no column (-1) or its column is hidden, so a
                // hidden column adds nothing to its parent's width.
                if (-1 != this.ColumnId && objGrid.Columns[this.ColumnId].Visible)
                {
                    this.Width = objGrid.Columns[this.ColumnId].Width;//Now Width has to set in here
                }
            }

            this.Y = iY;

            if (this.Children.Count == 0)
            {
                // A leaf stretches to the bottom of the header band. With a header height of 60
                // and Y at 20, the height is 40.
                this.Height = objGrid.ColumnHeadersHeight - iY;
            }
            else
            {
                this.Height = iHeight;
            }
        }

        /// <summary>
        /// Accepting the Render which is responsible to do actual drawing of header
        /// </summary>
        public void AcceptRenderer(StackedHeaderDecorator objRenderer)
        {
            //Render head at the end
            foreach (Header objHeader in this.Children)
            {
                objHeader.AcceptRenderer(objRenderer);
            }

            // Children are drawn before their parent. A node with no column or a blank name is
            // never drawn; this includes the root and a parent whose children all measured to zero
            // width.
            if (-1 != this.ColumnId && !String.IsNullOrEmpty(this.Name.Trim()))
            {
                objRenderer.Render(this);
            }
        }

        #endregion
    }
}
