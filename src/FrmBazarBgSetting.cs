/*
 * A settings dialog that edits the Cfg object of the AppSession passed to it. Load copies that
 * config into the controls with SetCfg, while Reset fills them from a new AppSettings instance. OK
 * parses the controls back into the session config and stamps Session.LastUpdate. The phone-format
 * and save-only-with-phone handlers write to Session.Cfg as soon as they fire, even before OK.
 * SdhInit stays false until Load has filled the controls, so the phone-initial preview is rebuilt
 * only once both the format and the initials hold loaded values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
	public partial class FrmBazarBgSetting : Sunny.UI.UIEditForm
	{
		/// <summary>
		/// Session whose Cfg is changed in place; the dialog keeps no separate copy of the
		/// settings.
		/// </summary>
		private AppSession Session;
		/// <summary>
		/// False during construction and the first SetCfg, so change events raised while filling
		/// controls do not rebuild the phone-initial preview; Load sets it to true.
		/// </summary>
		private bool SdhInit;
		private System.ComponentModel.IContainer components;
		private UITabControl Tab1;
		private TabPage TabOptions;
		private TabPage TabFilters;
		private UITextBox FilterUrls;
		private UILabel LblFilterUrls;
		private UILabel LblSecond1;
		private UITextBox IntervalListMin;
		private UILabel LblIntervalList;
		private UILabel uiLabel11;
		private UITextBox IntervalListMax;
		private UILabel uiLabel7;
		private UITextBox IntervalNextPageMax;
		private UILabel LblSecond2;
		private UITextBox IntervalNextPageMin;
		private UILabel LblIntervalNextPage;
		private UILabel uiLabel1;
		private UITextBox IntervalDetailMax;
		private UILabel LblSecond3;
		private UITextBox IntervalDetailMin;
		private UILabel LblIntervalDetail;
		private UISymbolButton BtnReset;
		private UITextBox Password;
		private UILabel LblPassword;
		private UITextBox Username;
		private UILabel LblUsername;
		private UILabel LblLogin;
		private UILabel LblInterval;
		private UILabel LblOptions;
		private UICheckBox IsSaveOnlyHasPhone;
		private UILabel FilterPhoneInitialInfo;
		private UITextBox FilterPhoneInitial;
		private UILabel LblPhoneFormat;
		private UILabel LblFilterPhoneInitial;
		private UIComboBox PhoneFormat;

		/// <summary>
		/// Builds the controls first, because the tab colours and the translated labels need them.
		/// The form is then registered in App.TranslateForms and given its current captions.
		/// </summary>
		public FrmBazarBgSetting(AppSession session)
		{
			this.SdhInit = false;
			this.components = null;
			this.InitializeComponent();
			this.Session = session;
			this.TabOptions.BackColor = this.BackColor;
			this.TabFilters.BackColor = this.BackColor;
			App.TranslateForms.Add(this);
			this.TranslateForm();
		}

		/// <summary>
		/// Stores the chosen format at once. After Load it also refreshes the preview, because the
		/// preview prefix comes from the format text.
		/// </summary>
		private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
			if (this.SdhInit)
			{
				this.SetFilterPhoneInitial();
			}
		}

		/// <summary>
		/// Fills the controls before setting SdhInit, then builds the preview once by hand, because
		/// the guarded handlers skipped it while the controls were filled.
		/// </summary>
		private void FrmBazarBgSetting_Load(object sender, EventArgs e)
		{
			this.SetCfg(this.Session.Cfg);
			this.SdhInit = true;
			this.SetFilterPhoneInitial();
		}

		/// <summary>
		/// Fills the controls with the defaults of a new AppSettings. Session.Cfg gets them only
		/// through OK or the immediate handlers that SetCfg triggers.
		/// </summary>
		private void BtnReset_Click(object sender, EventArgs e)
		{
			AppSettings cfg = new AppSettings();
			this.SetCfg(cfg);
		}

		private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
		{
			this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
		}

		/// <summary>
		/// step records how far the save got (0, 2 or 3) so the debug message can tell which stage
		/// threw. Anything assigned before an exception stays in Session.Cfg.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			int step = 0;
			try
			{
				this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
				this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
				step = 2;
				// Each interval box that holds one specific value is given a substitute text
				// before parsing.
				if (this.IntervalListMin.Text == Module1.SERT("\uE80A", 1452271674))
				{
					this.IntervalListMin.Text = Module1.SERT("᷏", 1832066558);
				}
				if (this.IntervalListMax.Text == Module1.SERT("⽭", 949235549))
				{
					this.IntervalListMax.Text = Module1.SERT("乒", 2029735527);
				}
				if (this.IntervalNextPageMin.Text == Module1.SERT("\uF6EE", 488371934))
				{
					this.IntervalNextPageMin.Text = Module1.SERT("瞐", 562001825);
				}
				if (this.IntervalNextPageMax.Text == Module1.SERT("ᑌ", 1707611260))
				{
					this.IntervalNextPageMax.Text = Module1.SERT("꺾", 2039262859);
				}
				if (this.IntervalDetailMin.Text == Module1.SERT("燕", 913469925))
				{
					this.IntervalDetailMin.Text = Module1.SERT("튑", 283693728);
				}
				if (this.IntervalDetailMax.Text == Module1.SERT("쿑", 328519649))
				{
					this.IntervalDetailMax.Text = Module1.SERT("ඕ", 299109792);
				}
				// Removes one trailing character from the URL filter text if it is that specific
				// character.
				if (StringHelper.Right(this.FilterUrls.Text, 1) == Module1.SERT("槣", 68708767))
				{
					this.FilterUrls.Text = StringHelper.Left(this.FilterUrls.Text, this.FilterUrls.Text.Length - 1);
				}
				step = 3;
				this.Session.Cfg.Username = this.Username.Text;
				// The password is stored encrypted with EncryptRSA; SetCfg reverses this with
				// DecryptRSA.
				this.Session.Cfg.Password = Extensions.EncryptRSA(this.Password.Text, Module1.SERT("zSoP", 2067677261));
				this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
				// Convert.ToInt32 throws on text that is not a whole number. The remaining fields,
				// including FilterUrls and LastUpdate, are then skipped, and control goes to the
				// catch block.
				this.Session.Cfg.IntervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
				this.Session.Cfg.IntervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
				this.Session.Cfg.IntervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
				this.Session.Cfg.IntervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
				this.Session.Cfg.IntervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
				this.Session.Cfg.IntervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
				this.Session.Cfg.FilterUrls = this.FilterUrls.Text;
				this.Session.LastUpdate = DateTime.UtcNow;
			}
			catch (Exception ex)
			{
				App.Debug(string.Format(Module1.SERT("┷┅┒━╄┗━┐┐┍┊┃╄┗┐━└╄┟╔┙╄╞╄┟╕┙", 572269924), step, ex.Message), Module1.SERT("ጻጜጔጝ", 1095439218));
			}
		}

		private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
		{
			if (this.SdhInit)
			{
				this.SetFilterPhoneInitial();
			}
		}

		/// <summary>
		/// Writes every setting from cfg into its control and never reads the controls back.
		/// </summary>
		public void SetCfg(AppSettings cfg)
		{
			this.Username.Text = cfg.Username;
			// Cleared first so that an empty stored password leaves the box blank instead of
			// keeping an earlier value.
			this.Password.Text = "";
			this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
			// FindStringExact returns -1 when cfg.PhoneFormat matches no list item.
			this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
			if (!string.IsNullOrEmpty(cfg.Password))
			{
				this.Password.Text = Extensions.DecryptRSA(cfg.Password, Module1.SERT("zKMzS", 1940036291));
			}
			this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
			this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
			this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
			this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
			this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
			this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
			this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
			this.FilterUrls.Text = cfg.FilterUrls;
		}

		/// <summary>
		/// Takes each caption from the matching property of BaseConfig&lt;CT&gt;.Current. The
		/// title, the options tab and the options label all share the Options text.
		/// </summary>
		public void TranslateForm()
		{
			CT ct = BaseConfig<CT>.Current;
			this.Text = ct.Options;
			this.TabOptions.Text = ct.Options;
			this.TabFilters.Text = ct.Filters;
			this.LblLogin.Text = ct.Login;
			this.LblUsername.Text = ct.Username;
			this.LblPassword.Text = ct.Password;
			this.LblOptions.Text = ct.Options;
			this.IsSaveOnlyHasPhone.Text = ct.IsSaveOnlyHasPhone;
			this.LblInterval.Text = ct.Interval;
			this.LblIntervalList.Text = ct.GetList;
			this.LblIntervalNextPage.Text = ct.NextPage;
			this.LblIntervalDetail.Text = ct.GetDetail;
			this.LblSecond1.Text = ct.Seconds;
			this.LblSecond2.Text = ct.Seconds;
			this.LblSecond3.Text = ct.Seconds;
			this.LblFilterUrls.Text = ct.FilterBlockedUrls;
			this.BtnReset.Text = ct.ResetDefault;
		}

		/// <summary>
		/// Builds the preview label from the format and the initials. info starts with a fixed text
		/// that stays in place when either value is empty or an exception occurs.
		/// </summary>
		public void SetFilterPhoneInitial()
		{
			string info = Module1.SERT("ᖆᖛᖟᖕᗕᗕ", 2003047853);
			try
			{
				// One character is stripped from the initials before they are saved to Session.Cfg
				// and used.
				this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace(Module1.SERT("皚", 1466070717), "");
				this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;
				if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
				{
					// The prefix is the part of the format text between two marker characters.
					string prefix = StringHelper.GetBetween(this.PhoneFormat.Text, Module1.SERT("罚", 1033731954), Module1.SERT("栄", 1051158573));
					if (!string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
					{
						// Each piece of the split initials becomes one entry made of the prefix,
						// the piece and a fixed suffix. For example, initials of 87, separator and
						// 88 give two entries.
						string[] initials = this.FilterPhoneInitial.Text.Split(new string[]
						{
							Module1.SERT("圔", 1244223279)
						}, StringSplitOptions.None);
						List<string> list = new List<string>();
						foreach (string initial in initials)
						{
							list.Add(prefix + initial + Module1.SERT("障障", 1143969508));
						}
						info = string.Join(Module1.SERT("잕잙", 1687209913), list);
					}
				}
			}
			catch (Exception ex)
			{
				App.Debug(Module1.SERT("♁♄♉♥♉", 1331772138) + ex.Message, Module1.SERT("\uE256\uE261\uE261\uE27C\uE261", 1030742547));
			}
			// Runs even after an exception, so the label always shows info followed by the
			// translated phone-initial text.
			this.FilterPhoneInitialInfo.Text = info + Module1.SERT("䀋䀅", 941375525) + BaseConfig<CT>.Current.PhoneInitial;
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
