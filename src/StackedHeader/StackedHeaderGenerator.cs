/*
 * Turns the dotted header texts of a grid's columns into a tree of Header nodes for drawing
 * stacked column headers. The static constructor creates a single shared instance, and Instance
 * returns it. GenerateStackedHeader walks the columns in order, using the first text segment as a
 * top-level group and each later segment as a child level. For each node it records the index of
 * the column that created it, and as X the summed width of the columns before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace StackedHeader
{
    /// <summary>
    /// This class generate Header which is a tree like structure
    /// from the give datagrid object
    /// </summary>
    public class StackedHeaderGenerator : IStackedHeaderGenerator
    {
        #region Fields

        /// <summary>
        /// Static Fields, which holds the instance of this class
        /// </summary>
        private static readonly StackedHeaderGenerator objInstance;

        #endregion

        #region Properties

        /// <summary>
        /// This property gives the instance of this singleton class
        /// </summary>
        public static StackedHeaderGenerator Instance
        {
            get
            {
                return objInstance;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize the static field in the static constructor to provide a thread-safe instance of the 
        /// Singleton class.
        /// </summary>
        static StackedHeaderGenerator()
        {
            StackedHeaderGenerator.objInstance = new StackedHeaderGenerator();
        }

        /// <summary>
        /// Private Constructor
        /// </summary>
        private StackedHeaderGenerator()
        { }

        #endregion

        #region Public Method

        /// <summary>
        /// Builds the header tree from the dotted header texts of the grid columns
        /// </summary>
        public Header GenerateStackedHeader(DataGridView objGridView)
        {
            Header objHead = new Header();
            // Top-level groups are looked up here by exact segment text, while deeper levels are
            // matched case-insensitively below.
            Dictionary<string, Header> parentHeaders = new Dictionary<string, Header>();

            Int32 iX = 0;

            foreach (DataGridViewColumn objColumn in objGridView.Columns)
            {
                string[] splittedHeaderNames = objColumn.HeaderText.Split('.');

                if (splittedHeaderNames.Length != 0)
                {
                    String strName = splittedHeaderNames[0];

                    Header objParent = null;
                    Header objParent1 = null;

                    // Columns that share a first segment, such as Temp.Min and Temp.Max, reuse one
                    // group node, which keeps the ColumnId and X of the first such column.
                    if (parentHeaders.ContainsKey(splittedHeaderNames[0]))
                    {
                        objParent1 = parentHeaders[splittedHeaderNames[0]];
                    }
                    else
                    {
                        objParent1 = new Header() { Name = strName, X = iX };
                        objHead.Children.Add(objParent1);
                        objParent1.ColumnId = objColumn.Index;

                        parentHeaders[splittedHeaderNames[0]] = objParent1;

                    }

                    for (int index = 1; index < splittedHeaderNames.Length; index++)
                    {
                        strName = splittedHeaderNames[index];

                        Boolean blnExists = false;

                        foreach (Header objH in objParent1.Children)
                        {
                            if (String.Compare(objH.Name, strName, StringComparison.InvariantCultureIgnoreCase) == 0)
                            {
                                blnExists = true;
                                objParent = objParent1;
                                objParent1 = objH;
                                break;
                            }
                        }

                        // A new node is made when the segment is not yet a child or is the last
                        // segment. For a second column headed Temp.Min, Min is found but is last,
                        // so a new Min node is added to Temp beside the existing one through
                        // objParent.
                        if (!blnExists || index == splittedHeaderNames.Length - 1)
                        {
                            Header objChild = new Header() { Name = strName, X = iX };
                            objChild.ColumnId = objColumn.Index;
                            if (blnExists && (index == splittedHeaderNames.Length - 1) && objParent != null)
                            {
                                objParent.Children.Add(objChild);
                            }
                            else
                            {
                                objParent1.Children.Add(objChild);
                            }
                            objParent1 = objChild;
                        }
                    }
                }
                // Every column's width is added, whether visible or not; with widths 100 and 80,
                // the third column starts at X = 180.
                iX = iX + objColumn.Width;
            }

            return objHead;
        }

        #endregion
    }
}
