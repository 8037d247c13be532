/*
 * Stand-in for the SunnyUI control library (namespace Sunny.UI), which no registry here serves.
 * Each control is the WinForms control of its role; UIEditForm is a form with OK and Cancel
 * buttons that close it; BaseConfig<T>.Current is one shared instance of T.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
	public class UITabControl : TabControl { }

	public class UITextBox : TextBox { }

	public class UILabel : Label { }

	public class UISymbolButton : Button { }

	public class UICheckBox : CheckBox { }

	public class UIComboBox : ComboBox { }

	public class UIEditForm : Form
	{
		protected Button btnOK;
		protected Button btnCancel;

		public UIEditForm()
		{
			AnchorStyles corner = AnchorStyles.Bottom | AnchorStyles.Right;
			Point at = new Point(this.ClientSize.Width - 170, this.ClientSize.Height - 35);
			this.btnOK = new CloseButton { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = at, Anchor = corner };
			this.btnCancel = new CloseButton { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = at + new Size(85, 0), Anchor = corner };
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
		}

		// Closes its form once the form's own Click handlers have run, shown modally or not.
		private class CloseButton : Button
		{
			protected override void OnClick(EventArgs e)
			{
				base.OnClick(e);
				this.FindForm().Close();
			}
		}
	}

	public class BaseConfig<T> where T : new()
	{
		public static T Current { get; } = new T();
	}
}
