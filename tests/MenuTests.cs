/*
 * Plays the menu scene through the host. It checks panel switching; saving the autosave into three
 * slots, then loading and deleting them; resuming; quitting; the settings switches; the screen;
 * and the moving menu objects. Autosave leaves a type 15 plant at (2, 2) in the autosave keys and
 * returns to the menu.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Both arrays are indexed by slot, with index 0 unused. Slot 1 keeps cells under st and money
	/// as smoney, slot 2 under str and smoney2, and slot 3 under stri and smoney3.
	/// </summary>
	static readonly string[] prefix = { null, "st", "str", "stri" };
	static readonly string[] suffix = { null, "", "2", "3" };

	/// <summary>Plays a new game, builds a type 15 plant, and pauses it into the autosave.</summary>
	void Autosave()
	{
		Playing();
		Set(2, 2, 0);
		Run("press open", "press type15", "click 2 2", "key escape");
	}

	[Fact]
	public void NewGameStartsTheGameScene()
	{
		PlayerPrefs.SetInt("start", 3);
		Run("press new");
		Assert.Equal(0, PlayerPrefs.GetInt("start"));
		Assert.Equal("16x9 v2", host.scene);
	}

	[Fact]
	public void ResumeContinuesOnlyAnAutosavedGame()
	{
		// With no autosave, neither escape nor resume leaves the menu. Once string11, string25 and
		// money exist, escape alone restores them with start at 1 and no tutorial.
		Run("key escape", "press resume");
		Assert.Equal("menu", host.scene);
		PlayerPrefs.SetInt("string11", 7);
		PlayerPrefs.SetInt("string25", 3);
		PlayerPrefs.SetInt("money", 777);
		Run("key escape");
		Assert.Equal(1, PlayerPrefs.GetInt("start"));
		Assert.Equal(777f, Game.money);
		Assert.Equal(3, Cell(2, 5));
		Assert.False(Shown("help"));
	}

	[Fact]
	public void PanelsReplaceTheMenuAndBackReturns()
	{
		Run("press load");
		Assert.True(Shown("load panel"));
		Assert.False(Shown("menu panel"));
		// The save button's menu panel is hidden here, so the host reports that it cannot press
		// it.
		Assert.Contains("no button save", Run("press save"));
		Run("press back", "press save");
		Assert.True(Shown("save panel"));
		Run("press back", "press settings", "press credits");
		Assert.True(Shown("credits panel"));
		Assert.False(Shown("settings panel"));
		Run("press back");
		Assert.True(Shown("settings panel"));
		Run("press back");
		Assert.True(Shown("menu panel"));
		Assert.False(Shown("settings panel"));
	}

	[Theory, InlineData(1), InlineData(2), InlineData(3)]
	public void SaveCopiesTheAutosaveIntoTheSlot(int slot)
	{
		Autosave();
		Run("press save", "press save" + slot);
		Assert.Equal(7, PlayerPrefs.GetInt(prefix[slot] + "11"));
		Assert.Equal(15, PlayerPrefs.GetInt(prefix[slot] + "22"));
		Assert.Equal(PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("smoney" + suffix[slot]));
		Assert.Equal(1, PlayerPrefs.GetInt("sclrw" + suffix[slot]));
		Assert.True(Shown("saved"));
		Run("wait 2.1");
		Assert.False(Shown("saved"));
	}

	[Theory, InlineData(1), InlineData(2), InlineData(3)]
	public void LoadRestoresASavedSlotOnly(int slot)
	{
		Autosave();
		// Loading an empty slot stays on the menu; loading a saved slot sets start to the slot
		// number plus one.
		Run("press load", "press load" + slot);
		Assert.Equal("menu", host.scene);
		Run("press back", "press save", "press save" + slot, "press back", "press load", "press load" + slot);
		Assert.Equal(slot + 1, PlayerPrefs.GetInt("start"));
		Assert.Equal(15, Cell(2, 2));
		Assert.Equal(1, Game.clrw);
		Assert.Equal(PlayerPrefs.GetInt("money"), Game.money);
	}

	[Theory, InlineData(1), InlineData(2), InlineData(3)]
	public void DeleteEmptiesTheSlot(int slot)
	{
		Autosave();
		Run("press save", "press save" + slot, "press back", "press load", "press delete" + slot);
		Assert.True(Shown("deleted"));
		Assert.False(PlayerPrefs.HasKey(prefix[slot] + "11"));
		Assert.False(PlayerPrefs.HasKey("sclrw" + suffix[slot]));
		Run("press load" + slot);
		Assert.Equal("menu", host.scene);
	}

	[Fact]
	public void ExitClearsTheLiveGameAndQuits()
	{
		Autosave();
		Run("press exit");
		Assert.True(Application.quitting);
		Assert.False(PlayerPrefs.HasKey("string11"));
		// The fresh host reads the same static PlayerPrefs, so its failure to resume shows that
		// exit left no game behind.
		var restarted = new Host(new System.IO.StringWriter());
		restarted.Run("press resume");
		Assert.Equal("menu", restarted.scene);
	}

	[Fact]
	public void SettingsSwitchesFlipAndTheirMarksFollow()
	{
		PlayerPrefs.SetInt("tooltipswitch", 1);
		Run("press settings");
		Assert.True(Shown("mark1"));
		Assert.False(Shown("mark2"));
		Assert.False(Shown("mark3"));
		Run("press tooltip", "press inforight");
		Assert.False(Shown("mark1"));
		Assert.True(Shown("mark3"));
		Assert.Equal(0, PlayerPrefs.GetInt("tooltipswitch"));
		Assert.Equal(1, PlayerPrefs.GetInt("inforightswitch"));
		Run("press clear");
		Assert.True(Shown("mark1") && Shown("mark2") && Shown("mark3"));
		Assert.Equal(1, PlayerPrefs.GetInt("infotopswitch"));
	}

	[Fact]
	public void TheScreenGoesFullScreenAtItsResolution()
	{
		// Play switches fullScreen off before building the host, so this shows that the scene set
		// it again.
		Assert.True(Screen.fullScreen);
		Assert.Equal((1920, 1080), (Screen.width, Screen.height));
	}

	[Fact]
	public void MenuObjectsMoveAndShowTheirTexture()
	{
		var mover = host.Find("move").transform;
		// The mover moves along x within 2.9 seconds while y stays 0, then rises during the next
		// three seconds.
		Run("wait 2.9");
		Assert.True(mover.position.x > 0.5f);
		Assert.Equal(0f, mover.position.y);
		Run("wait 3");
		Assert.True(mover.position.y > 0.5f);
		var plane = host.Find("plane").GetComponent<Renderer>();
		Assert.Equal("texture1", plane.material.mainTexture.name);
		host.Find("plane").GetComponent<planetexture>().bit = 1;
		Run("wait 0.02");
		Assert.Equal("texture2", plane.material.mainTexture.name);
	}
}
