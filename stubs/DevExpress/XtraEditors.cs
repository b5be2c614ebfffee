// Stand-in for DevExpress.XtraEditors (commercial, not served): XtraForm and MemoEdit on plain Windows Forms.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class MemoEdit : TextBox, System.ComponentModel.ISupportInitialize
	{
		public MemoEdit()
		{
			Multiline = true;
		}

		/// <summary>
		/// Properties gives the editor itself in this stub, unlike DevExpress, where it gives a
		/// separate RepositoryItemMemoEdit.
		/// </summary>
		public MemoEdit Properties
		{
			get { return this; }
		}

		public MemoEdit Appearance
		{
			get { return this; }
		}

		public MemoEdit Options
		{
			get { return this; }
		}

		public bool UseBackColor { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
