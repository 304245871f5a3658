using System.Windows.Forms;

namespace StackedHeader
{
    /// <summary>
    /// Builds the header tree of a grid
    /// </summary>
    public interface IStackedHeaderGenerator
    {
        Header GenerateStackedHeader(DataGridView objGridView);
    }
}
