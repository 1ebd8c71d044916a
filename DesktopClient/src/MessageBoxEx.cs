using System.Windows.Forms;

namespace DesktopClient
{
	/// <summary>
	/// Message boxes owned by a window, so they stay in front of the form that shows them.
	/// </summary>
	internal static class MessageBoxEx
	{
		public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon);
		}
	}
}
