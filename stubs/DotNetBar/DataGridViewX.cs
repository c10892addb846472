// Stand-in for DevComponents DotNetBar's DataGridViewX and its check box column and cell.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
    }

    public class DataGridViewCheckBoxXColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckBoxXColumn()
        {
            CellTemplate = new DataGridViewCheckBoxXCell();
        }

        #region 样式（只保存）
        public bool Checked { get; set; }

        public CheckState CheckState { get; set; }

        public object CheckValue { get; set; }
        #endregion
    }

    public class DataGridViewCheckBoxXCell : DataGridViewCheckBoxCell
    {
    }
}
