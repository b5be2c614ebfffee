/*
 * Shows a message box with an owner form, using Invoke to move the call onto the owner's UI thread
 * when needed; it blocks until the user answers.
 */
using System.Windows.Forms;

namespace PELDEBEX.Library.FormLibrary
{
	public static class PELDEBEXMessageBox
	{
		public static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			if (owner.InvokeRequired)
				return (DialogResult)owner.Invoke(new System.Func<DialogResult>(() => Show(owner, text, caption, buttons, icon)));
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
