using System.Windows.Controls;

namespace NGCompositeControls
{
    /// <summary>
    /// A TextBlock used as a column header; its Tag names the column's sort property.
    /// </summary>
    public class NGTextBlock : TextBlock
    {
    }
}
