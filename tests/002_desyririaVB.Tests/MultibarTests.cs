/*
 * Exercises the CtlmdMultibar control through the calls its COM host makes. Menu and toolbar items
 * are added, queried, hidden, relabelled and clicked. The layout the control writes to
 * settings.xml in its settings folder is then read back, reordered and applied to a fresh control.
 * The helpers wrap the reflective AddMenuItem call and find the child ToolStrip named mToolbar.
 * Two further tests add a toolbar item whose order is an empty string, and load the customize
 * dialog with a saved key that has no extended info.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using de.syriria.VB;
using de.syriria.VB.Settings;
using Xunit;

public class MultibarTests
{
	// The image parameter is the host's stdole.IPictureDisp (an embedded interop type), so the call is late bound as the
	// COM host makes it.
	private static void AddMenuItem(CtlmdMultibar bar, string target, string owner, int order, string key, MenuItemType type, string text, bool canCustomize)
	{
		// The arguments follow AddMenuItem's parameter order; the order goes in as text, and null
		// fills the image slot.
		typeof(CtlmdMultibar).GetMethod("AddMenuItem").Invoke(bar, new object[] { target, owner, order.ToString(), key, type, text, true, true, true, mdKeys.None, "", true, null, canCustomize });
	}

	private static void AddButton(CtlmdMultibar bar, string key, string text, int order)
	{
		AddMenuItem(bar, "mToolbar", "", order, key, MenuItemType.Button, text, true);
	}

	private static ToolStrip Toolbar(CtlmdMultibar bar)
	{
		// Find searches direct children only, and indexing [0] throws if no control named mToolbar
		// exists.
		return (ToolStrip)bar.Controls.Find("mToolbar", false)[0];
	}

	[Fact]
	public void MenuItemsStateKeyClickAndSettingsRestore()
	{
		// A new folder per run keeps a layout saved by an earlier run from changing the item order
		// checked below.
		string folder = Path.Combine(Path.GetTempPath(), "multibar" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);

		using (var bar = new CtlmdMultibar())
		{
			bar.SetUserSettingsFolder(folder);
			AddMenuItem(bar, "mMainMenu", "", 0, "mnuDatei", MenuItemType.Menu, "Datei", false);
			AddMenuItem(bar, "mMainMenu", "mnuDatei", 0, "mnuNeu", MenuItemType.Default, "Neu", true);
			AddButton(bar, "btnNeu", "Neu", 0);
			AddButton(bar, "btnOeffnen", "Öffnen", 1);

			Assert.True(bar.HasKey("mMainMenu", "mnuNeu"));
			// GetCount for mnuDatei is 1 because only mnuNeu was added under that menu.
			Assert.Equal(1, bar.GetCount("mMainMenu", "mnuDatei"));
			Assert.Equal(new[] { "btnNeu", "btnOeffnen" }, Toolbar(bar).Items.Cast<ToolStripItem>().Select(i => i.Name));

			bar.SetVisibility("mToolbar", "btnOeffnen", false);
			bar.SetValue("mToolbar", "btnNeu", "Neu!", true);
			Assert.False(Toolbar(bar).Items["btnOeffnen"].Available);
			Assert.Equal("Neu!", Toolbar(bar).Items["btnNeu"].Text);

			string clicked = null;
			// The click reports Neu although SetValue changed the shown text to Neu!, so the
			// reported value is not the item's current Text.
			bar.ElementClick += (key, value) => clicked = key + "=" + value;
			Assert.True(bar.RaiseKeyClick("btnNeu"));
			Assert.Equal("btnNeu=Neu", clicked);
			// An unknown key makes RaiseKeyClick return false instead of throwing.
			Assert.False(bar.RaiseKeyClick("gibtsNicht"));
		}

		// The user moved "Öffnen" in front of "Neu": the saved order wins, a button unknown to the
		// saved layout is appended.
		Assert.True(File.Exists(Path.Combine(folder, "settings.xml")));
		// Disposing the first control wrote settings.xml; a separate UserSettings reads it, and
		// swapping the two OrderIDs before saving puts btnOeffnen first for the next control.
		var settings = new UserSettings(folder);
		var saved = settings.ToolbarSettings.Settings.GetSettings("mToolbar").ItemCollection;
		Assert.Equal(new[] { "btnNeu", "btnOeffnen" }, saved.Select(i => i.Key));
		saved[0].OrderID = 1;
		saved[1].OrderID = 0;
		settings.SaveSettings();

		using (var bar = new CtlmdMultibar())
		{
			bar.SetUserSettingsFolder(folder);
			AddButton(bar, "btnNeu", "Neu", 0);
			AddButton(bar, "btnOeffnen", "Öffnen", 1);
			AddButton(bar, "btnDrucken", "Drucken", 2);
			Assert.Equal(new[] { "btnOeffnen", "btnNeu", "btnDrucken" }, Toolbar(bar).Items.Cast<ToolStripItem>().Select(i => i.Name));
			// Item 0 still carries the text passed to AddButton, so the saved layout changes only
			// the position.
			Assert.Equal("Öffnen", Toolbar(bar).Items[0].Text);
		}
		Directory.Delete(folder, true);
	}

	/// <summary>CtlmdMultibar.cs:306-308 inserted a toolbar item without order ID at -1.</summary>
	[Fact]
	public void ToolbarItemWithoutOrderId_IsAppended()
	{
		using (var bar = new CtlmdMultibar())
		{
			AddButton(bar, "btnNeu", "Neu", 0);
			// The third argument, the order, is an empty string; the button still has to land
			// after btnNeu and be listed in ExtendedInfo.
			typeof(CtlmdMultibar).GetMethod("AddMenuItem").Invoke(bar, new object[] { "mToolbar", "", "", "btnDrucken", MenuItemType.Button, "Drucken", true, true, true, mdKeys.None, "", true, null, true });
			Assert.Equal(new[] { "btnNeu", "btnDrucken" }, Toolbar(bar).Items.Cast<ToolStripItem>().Select(i => i.Name));
			Assert.Contains(bar.ExtendedInfo.ItemCollection, i => i.Key == "btnDrucken");
		}
	}

	/// <summary>CtlCustomizeToolbar.cs:65-66 stopped at a saved key without extended info.</summary>
	[Fact]
	public void Customize_SavedKeyWithoutExtendedInfo_KeepsOtherItems()
	{
		var saved = new MultibarSettings();
		var toolbar = new ToolbarSettings("mToolbar");
		toolbar.AddElement(0, "", "btnAlt");
		toolbar.AddElement(1, "", "btnNeu");
		saved.Settings.Add(toolbar);
		var extended = new ToolbarSettings("ExtendedInfo");
		extended.AddElement(new ExtendedMenuItemHolder("", "btnNeu", "Neu", null, true, true));

		using (var dialog = new FrmCustomize())
		{
			// The saved layout lists btnAlt and btnNeu, but only btnNeu has extended info, so the
			// configuration keeps btnNeu and leaves btnAlt out.
			dialog.Init(saved, extended, null);
			Assert.Equal(new[] { "btnNeu" }, dialog.GetConfiguration().Select(i => i.Key));
		}
	}
}
