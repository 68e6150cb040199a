// Stand-in for the DotNetBar grid controls (DevComponents.DotNetBar.Controls), a commercial library
// that no registry serves: plain WinForms grid classes with only the members the program sets.
// Mono's DataGridView paints Raised cell borders over the text of text cells, so this grid draws
// such borders flat.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        public new DataGridViewCellBorderStyle CellBorderStyle
        {
            get { return base.CellBorderStyle; }
            set { base.CellBorderStyle = value == DataGridViewCellBorderStyle.Raised ? DataGridViewCellBorderStyle.Single : value; }
        }
    }

    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        public DataGridViewComboBoxExColumn()
        {
            CellTemplate = new DataGridViewComboBoxExCell();
        }

        public int DropDownHeight { get; set; }
        public ComboBoxStyle DropDownStyle { get; set; }
        public ImeMode ImeMode { get; set; }
        public bool IntegralHeight { get; set; }
        public int ItemHeight { get; set; }
        public int MaxInputLength { get; set; }
        public RightToLeft RightToLeft { get; set; }
    }

    public class DataGridViewComboBoxExCell : DataGridViewComboBoxCell
    {
    }
}
