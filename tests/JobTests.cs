/*
 * Tests the settings form by opening it on a session, finding controls by name, typing into them
 * and clicking its buttons, then checking session.Cfg. The phone initials and the checkbox are
 * expected to write through at once, other fields only on OK, and Reset only refills the controls.
 * xUnit makes a new instance per test, so each session starts fresh, while CT's shared instance
 * and App.TranslateForms are static and persist across tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Sunny.UI;
using Xunit;

public class JobTests
{
	private readonly AppSession session = new AppSession("t", "t", new AppSettings());
	private FrmBazarBgSetting form;

	private void Open()
	{
		// Show raises Load, whose handler fills the controls from the session, so values must be
		// put on Cfg before Open.
		this.form = new FrmBazarBgSetting(this.session);
		this.form.Show();
	}

	private T Get<T>(string name) where T : Control
	{
		// Searches nested controls too, so fields inside tab pages are found; no match throws on
		// [0].
		return (T)this.form.Controls.Find(name, true)[0];
	}

	private void Type(string name, string text)
	{
		// Setting Text raises TextChanged, so fields with a handler, such as FilterPhoneInitial,
		// react as if typed.
		this.Get<TextBox>(name).Text = text;
	}

	/// <summary>
	/// Same order as SavedIntervals, so the value typed at index i is checked at index i.
	/// </summary>
	private static readonly string[] Intervals = { "IntervalListMin", "IntervalListMax", "IntervalNextPageMin", "IntervalNextPageMax", "IntervalDetailMin", "IntervalDetailMax" };

	private int[] SavedIntervals()
	{
		AppSettings c = this.session.Cfg;
		return new[] { c.IntervalListMin, c.IntervalListMax, c.IntervalNextPageMin, c.IntervalNextPageMax, c.IntervalDetailMin, c.IntervalDetailMax };
	}

	[Fact]
	public void OpeningShowsTheSessionSettings()
	{
		AppSettings cfg = this.session.Cfg;
		cfg.Username = "ana";
		cfg.IntervalDetailMax = 9;
		cfg.FilterUrls = "a.bg";
		cfg.IsSaveOnlyHasPhone = true;
		cfg.PhoneFormat = "+359XXXXXXXXX";
		this.Open();
		CT ct = BaseConfig<CT>.Current;
		Assert.Equal("ana", this.Get<TextBox>("Username").Text);
		Assert.Equal("9", this.Get<TextBox>("IntervalDetailMax").Text);
		Assert.Equal("a.bg", this.Get<TextBox>("FilterUrls").Text);
		Assert.True(this.Get<CheckBox>("IsSaveOnlyHasPhone").Checked);
		Assert.Equal("+359XXXXXXXXX", this.Get<ComboBox>("PhoneFormat").Text);
		Assert.EndsWith(ct.PhoneInitial, this.Get<Label>("FilterPhoneInitialInfo").Text);
		Assert.Equal(ct.GetList, this.Get<Label>("LblIntervalList").Text);
		Assert.Equal(ct.GetDetail, this.Get<Label>("LblIntervalDetail").Text);
		// TabPages[1] is the filters tab, added second after the options tab.
		Assert.Equal(ct.Filters, this.Get<TabControl>("Tab1").TabPages[1].Text);
		// TranslateForms is static, so only membership is checked, not a count.
		Assert.Contains(this.form, App.TranslateForms);
	}

	[Fact]
	public void OkSavesTheTypedValues()
	{
		this.Open();
		for (int i = 0; i < Intervals.Length; i++)
		{
			this.Type(Intervals[i], (i + 2).ToString());
		}
		this.Type("Username", "ana");
		this.Type("Password", "secret");
		// The Module1.SERT suffix must not reach the saved value, which is expected to be just
		// a.bg.
		this.Type("FilterUrls", "a.bg" + Module1.SERT("槣", 68708767));
		this.Type("FilterPhoneInitial", "87");
		// Index 1 is +359XXXXXXXXX in the combo's item order.
		this.Get<ComboBox>("PhoneFormat").SelectedIndex = 1;
		this.Get<CheckBox>("IsSaveOnlyHasPhone").Checked = true;
		// LastUpdate must be a UTC time no earlier than this.
		DateTime before = DateTime.UtcNow;
		this.Get<Button>("btnOK").PerformClick();
		AppSettings cfg = this.session.Cfg;
		Assert.Equal(new[] { 2, 3, 4, 5, 6, 7 }, this.SavedIntervals());
		Assert.Equal("ana", cfg.Username);
		Assert.Equal("a.bg", cfg.FilterUrls);
		Assert.True(cfg.IsSaveOnlyHasPhone);
		Assert.Equal("+359XXXXXXXXX", cfg.PhoneFormat);
		Assert.Equal("87", cfg.FilterPhoneInitial);
		// The password must be stored non-empty and not as typed.
		Assert.NotEqual("", cfg.Password);
		Assert.NotEqual("secret", cfg.Password);
		Assert.Equal(DateTimeKind.Utc, this.session.LastUpdate.Kind);
		Assert.True(this.session.LastUpdate >= before);
	}

	[Fact]
	public void ResetShowsTheDefaultsAndSavesNothing()
	{
		this.session.Cfg.IntervalListMin = 4;
		this.Open();
		this.Type("Username", "ana");
		this.Type("IntervalListMin", "8");
		// Reset refills the fields from a new AppSettings; the session's 4 must survive, so
		// nothing is written to Cfg.
		this.Get<Button>("BtnReset").PerformClick();
		AppSettings defaults = new AppSettings();
		Assert.Equal(defaults.Username, this.Get<TextBox>("Username").Text);
		Assert.Equal(defaults.IntervalListMin.ToString(), this.Get<TextBox>("IntervalListMin").Text);
		Assert.Equal(defaults.FilterUrls, this.Get<TextBox>("FilterUrls").Text);
		Assert.Equal(4, this.session.Cfg.IntervalListMin);
	}

	[Fact]
	public void PhoneInitialsBuildTheInfoLabel()
	{
		this.Open();
		this.Get<ComboBox>("PhoneFormat").SelectedIndex = 0;
		// Two initials joined by one Module1.SERT text; the info label must hold one entry per
		// initial, split on another Module1.SERT text.
		string typed = "87" + Module1.SERT("圔", 1244223279) + "88";
		this.Type("FilterPhoneInitial", typed);
		Assert.Equal(typed, this.session.Cfg.FilterPhoneInitial);
		string info = this.Get<Label>("FilterPhoneInitialInfo").Text;
		string[] entries = info.Split(new[] { Module1.SERT("잕잙", 1687209913) }, StringSplitOptions.None);
		Assert.Equal(2, entries.Length);
		Assert.Contains("87", entries[0]);
		Assert.Contains("88", entries[1]);
	}

	[Fact]
	public void SaveOnlyHasPhoneFollowsTheCheckBox()
	{
		this.Open();
		CheckBox box = this.Get<CheckBox>("IsSaveOnlyHasPhone");
		box.Checked = true;
		Assert.True(this.session.Cfg.IsSaveOnlyHasPhone);
		box.Checked = false;
		Assert.False(this.session.Cfg.IsSaveOnlyHasPhone);
	}

	[Fact]
	public void OkWithABadIntervalReportsAndKeepsTheIntervals()
	{
		this.Open();
		this.Type("Username", "ana");
		this.Type("Password", "secret");
		this.Type("IntervalListMin", "x");
		this.Type("IntervalListMax", "9");
		// Console output is captured so the report of the unparsable interval can be checked;
		// finally restores it.
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			this.Get<Button>("btnOK").PerformClick();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains(Module1.SERT("ጻጜጔጝ", 1095439218), output.ToString());
		Assert.Equal("ana", this.session.Cfg.Username);
		Assert.NotEqual("", this.session.Cfg.Password);
		// The valid 9 typed for IntervalListMax is not saved either: all six intervals keep 1 and
		// 5, while Username and Password are saved.
		Assert.Equal(new[] { 1, 5, 1, 5, 1, 5 }, this.SavedIntervals());
	}

	[Fact]
	public void SetDataTakesTheCallersListsOnly()
	{
		this.session.JmlInsert = 3;
		List<LeadTarget> targets = this.session.Targets;
		DateTime before = DateTime.UtcNow;
		List<Lead> results = new List<Lead> { new Lead() };
		List<Log> logs = new List<Log>();
		// Results and Logs must become the caller's own list objects; Targets and JmlInsert stay
		// unchanged and LastUpdate becomes a UTC time.
		this.session.SetData(results, logs);
		Assert.Same(results, this.session.Results);
		Assert.Same(logs, this.session.Logs);
		Assert.Same(targets, this.session.Targets);
		Assert.Equal(3, this.session.JmlInsert);
		Assert.Equal(DateTimeKind.Utc, this.session.LastUpdate.Kind);
		Assert.True(this.session.LastUpdate >= before);
	}

	[Fact]
	public void OlxUserReadsItsRecord()
	{
		OlxUser user = JsonConvert.DeserializeObject<OlxUser>("{\"data\":{\"id\":42,\"name\":\"Ana\"}}");
		Assert.Equal(42, user.data.id);
		Assert.Equal("Ana", user.data.name);
	}

	[Fact]
	public void RsaRoundTripsWithItsKeyAndKeepsEmptyTextEmpty()
	{
		// The key container named test-key holds the key pair, so both calls must use the same
		// name.
		string cipher = "secret".EncryptRSA("test-key");
		Assert.NotEqual("secret", cipher);
		Assert.Equal("secret", cipher.DecryptRSA("test-key"));
		Assert.Equal("", "".EncryptRSA("test-key"));
		Assert.Equal("", "".DecryptRSA("test-key"));
	}
}
