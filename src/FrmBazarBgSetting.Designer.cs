using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmBazarBgSetting
	{
		private void InitializeComponent()
		{
			this.Tab1 = new UITabControl { Name = "Tab1", Bounds = new Rectangle(5, 5, 470, 300) };
			this.TabOptions = new TabPage { Name = "TabOptions" };
			this.TabFilters = new TabPage { Name = "TabFilters" };
			this.LblLogin = new UILabel { Name = "LblLogin", Bounds = new Rectangle(10, 10, 300, 20) };
			this.BtnReset = new UISymbolButton { Name = "BtnReset", Bounds = new Rectangle(330, 8, 120, 26) };
			this.LblUsername = new UILabel { Name = "LblUsername", Bounds = new Rectangle(20, 38, 140, 20) };
			this.Username = new UITextBox { Name = "Username", Bounds = new Rectangle(170, 35, 150, 23) };
			this.LblPassword = new UILabel { Name = "LblPassword", Bounds = new Rectangle(20, 65, 140, 20) };
			this.Password = new UITextBox { Name = "Password", Bounds = new Rectangle(170, 62, 150, 23), UseSystemPasswordChar = true };
			this.LblOptions = new UILabel { Name = "LblOptions", Bounds = new Rectangle(10, 95, 300, 20) };
			this.IsSaveOnlyHasPhone = new UICheckBox { Name = "IsSaveOnlyHasPhone", Bounds = new Rectangle(20, 118, 420, 22) };
			this.LblInterval = new UILabel { Name = "LblInterval", Bounds = new Rectangle(10, 150, 300, 20) };
			this.LblIntervalList = new UILabel { Name = "LblIntervalList", Bounds = new Rectangle(20, 178, 140, 20) };
			this.IntervalListMin = new UITextBox { Name = "IntervalListMin", Bounds = new Rectangle(170, 175, 50, 23) };
			this.uiLabel11 = new UILabel { Name = "uiLabel11", Bounds = new Rectangle(225, 178, 15, 20), Text = "-" };
			this.IntervalListMax = new UITextBox { Name = "IntervalListMax", Bounds = new Rectangle(245, 175, 50, 23) };
			this.LblSecond1 = new UILabel { Name = "LblSecond1", Bounds = new Rectangle(300, 178, 140, 20) };
			this.LblIntervalNextPage = new UILabel { Name = "LblIntervalNextPage", Bounds = new Rectangle(20, 205, 140, 20) };
			this.IntervalNextPageMin = new UITextBox { Name = "IntervalNextPageMin", Bounds = new Rectangle(170, 202, 50, 23) };
			this.uiLabel7 = new UILabel { Name = "uiLabel7", Bounds = new Rectangle(225, 205, 15, 20), Text = "-" };
			this.IntervalNextPageMax = new UITextBox { Name = "IntervalNextPageMax", Bounds = new Rectangle(245, 202, 50, 23) };
			this.LblSecond2 = new UILabel { Name = "LblSecond2", Bounds = new Rectangle(300, 205, 140, 20) };
			this.LblIntervalDetail = new UILabel { Name = "LblIntervalDetail", Bounds = new Rectangle(20, 232, 140, 20) };
			this.IntervalDetailMin = new UITextBox { Name = "IntervalDetailMin", Bounds = new Rectangle(170, 229, 50, 23) };
			this.uiLabel1 = new UILabel { Name = "uiLabel1", Bounds = new Rectangle(225, 232, 15, 20), Text = "-" };
			this.IntervalDetailMax = new UITextBox { Name = "IntervalDetailMax", Bounds = new Rectangle(245, 229, 50, 23) };
			this.LblSecond3 = new UILabel { Name = "LblSecond3", Bounds = new Rectangle(300, 232, 140, 20) };
			this.LblPhoneFormat = new UILabel { Name = "LblPhoneFormat", Bounds = new Rectangle(10, 13, 140, 20), Text = "Phone format" };
			this.PhoneFormat = new UIComboBox { Name = "PhoneFormat", Bounds = new Rectangle(160, 10, 200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
			this.PhoneFormat.Items.AddRange(new object[] { "0XXXXXXXXX", "+359XXXXXXXXX", "359XXXXXXXXX" });
			this.LblFilterPhoneInitial = new UILabel { Name = "LblFilterPhoneInitial", Bounds = new Rectangle(10, 43, 140, 20), Text = "Phone initials" };
			this.FilterPhoneInitial = new UITextBox { Name = "FilterPhoneInitial", Bounds = new Rectangle(160, 40, 200, 23) };
			this.FilterPhoneInitialInfo = new UILabel { Name = "FilterPhoneInitialInfo", Bounds = new Rectangle(160, 66, 290, 40) };
			this.LblFilterUrls = new UILabel { Name = "LblFilterUrls", Bounds = new Rectangle(10, 110, 300, 20) };
			this.FilterUrls = new UITextBox { Name = "FilterUrls", Bounds = new Rectangle(10, 132, 440, 130), Multiline = true, ScrollBars = ScrollBars.Vertical };
			this.TabOptions.Controls.AddRange(new Control[] { this.LblLogin, this.BtnReset, this.LblUsername, this.Username, this.LblPassword, this.Password, this.LblOptions, this.IsSaveOnlyHasPhone, this.LblInterval, this.LblIntervalList, this.IntervalListMin, this.uiLabel11, this.IntervalListMax, this.LblSecond1, this.LblIntervalNextPage, this.IntervalNextPageMin, this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2, this.LblIntervalDetail, this.IntervalDetailMin, this.uiLabel1, this.IntervalDetailMax, this.LblSecond3 });
			this.TabFilters.Controls.AddRange(new Control[] { this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial, this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.LblFilterUrls, this.FilterUrls });
			this.Tab1.TabPages.AddRange(new TabPage[] { this.TabOptions, this.TabFilters });
			this.ClientSize = new Size(480, 350);
			this.Controls.Add(this.Tab1);
			this.Name = "FrmBazarBgSetting";
			this.Load += this.FrmBazarBgSetting_Load;
			this.PhoneFormat.SelectedIndexChanged += this.PhoneFormat_SelectedIndexChanged;
			this.FilterPhoneInitial.TextChanged += this.FilterPhoneInitial_TextChanged;
			this.IsSaveOnlyHasPhone.CheckedChanged += this.IsSaveOnlyHasPhone_CheckedChanged;
			this.BtnReset.Click += this.BtnReset_Click;
			this.btnOK.Click += this.btnOK_Click;
		}
	}
}
