/*
 * Grid subclasses that only pass their parameterless constructors to the WinForms base.
 */
namespace Possible.UI.Forms {
    public class RichDataGridView : DataGridView {
        public RichDataGridView() : base() {

        }
    }
    public class DataGridView : System.Windows.Forms.DataGridView {
        public DataGridView() : base() {

        }
    }
}
