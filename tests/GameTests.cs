/*
 * Plays the board scene through the host and checks what objects does from the outside. The checks
 * cover the new map, the HUD, the monthly sale, the end conditions, the escape autosave, god mode,
 * the tutorial and the camera. Most tests start from Playing, set fields of Game directly, then
 * wait one frame so that the next update sees them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Play
{
	Text Hud(string name) => host.Find(name).GetComponent<Text>();

	[Fact]
	public void ANewMapHoldsItsFixedCellsAndItsRandomCounts()
	{
		Run("press new");
		// Range(11, 159) spans indices 11 to 169, that is, from tile (1, 1) to tile (16, 9).
		var cells = Enumerable.Range(11, 159).Select(i => Game.arr[i]).Cast<int>().ToList();
		int count(int code) => cells.Count(c => c == code);
		Assert.Equal((7, 5, 6, 10, 13, 7), ((int)Game.arr[11], (int)Game.arr[89], (int)Game.arr[144], (int)Game.arr[164], (int)Game.arr[148], (int)Game.arr[63]));
		Assert.InRange(count(8), 5, 9);
		Assert.Equal((2, 2, 24), (count(22), count(12), count(7)));
		Assert.InRange(Game.nuke, 1, 2);
		Assert.Equal(Game.nuke, count(2));
		Assert.InRange(Game.coal, 8, 14);
		Assert.Equal(Game.coal, count(3));
		// Each code 2 cell needs a code 5 or 6 among its neighbours at ±10 (x) or ±1 (z), and none
		// of codes 7, 12 or 22.
		foreach (int at in Enumerable.Range(11, 159).Where(i => (int)Game.arr[i] == 2))
		{
			var beside = new[] { at - 10, at + 10, at - 1, at + 1 }.Select(i => (int)Game.arr[i]).ToList();
			Assert.Contains(beside, c => c == 5 || c == 6);
			Assert.DoesNotContain(beside, c => c == 7 || c == 12 || c == 22);
		}
		Assert.True(Shown("help"));
	}

	[Fact]
	public void TheHudShowsCountsAndColoursContamination()
	{
		// These prefs act as an autosave. A contamination of 29.6 shows as 30% and stays black; 30
		// turns the text white and 75 turns it red.
		PlayerPrefs.SetInt("string11", 7);
		PlayerPrefs.SetInt("coal", 3);
		PlayerPrefs.SetInt("money", 4200);
		PlayerPrefs.SetFloat("contamination", 29.6f);
		Run("press resume");
		Assert.Equal(("3", "4200", "30%"), (Hud("coal2").text, Hud("money2").text, Hud("contamination2").text));
		Assert.Equal(Color.black, Hud("contamination2").color);
		Game.contamination = 30;
		Run("wait 0.02");
		Assert.Equal(Color.white, Hud("contamination2").color);
		Game.contamination = 75;
		Run("wait 0.02");
		Assert.Equal(Color.red, Hud("contamination2").color);
	}

	[Fact]
	public void ProductionTicksEachSecondAndAMonthSellsTheEnergy()
	{
		// With one coal and one nuke plant, the first frame adds 1050 energy, and another half
		// second adds nothing.
		Playing();
		(Game.coal, Game.nuke, Game.wind, Game.sun, Game.water, Game.clrb, Game.clrw) = (1, 1, 0, 0, 0, 2, 0);
		(Game.energy, Game.timeLimit2, Game.contamination) = (0, 1, 40);
		Run("wait 0.02");
		Assert.Equal(1050f, Game.energy);
		Run("wait 0.5");
		Assert.Equal(1050f, Game.energy);
		(Game.energy, Game.day, Game.money) = (300000, 29.99f, 1000);
		Run("wait 0.02");
		Assert.Equal(2, Game.month);
		Assert.InRange(Game.currentmoney, 95000, 105000);
		Assert.Equal(1000 + Game.currentmoney, Game.money);
		Assert.Equal(44.1f, Game.contamination, 3);
		Assert.Equal((0f, 1f), (Game.energy, Mathf.Round(Game.day)));
		Assert.Equal(Game.currentmoney.ToString(), Hud("mText").text);
		Assert.True(Hud("mText").color.g > 0.9f && Hud("mText").color.r == 0f);
		Assert.StartsWith("2015.2.", Hud("date2").text);
		(Game.energy, Game.day, Game.month, Game.timeLimit2) = (0, 29.99f, 12, 2);
		Run("wait 0.02");
		Assert.InRange(Game.currentmoney, -27500, -18000);
		Assert.True(Hud("mText").color.r > 0.9f && Hud("mText").color.g == 0f);
		Assert.Equal((2016, 1), (Game.year, Game.month));
	}

	[Fact]
	public void DebtOrFullContaminationEndsTheGameAndCleanEnergyWins()
	{
		// Negative money ends the game, and so does contamination of 100, but 99.9 does not; bit
		// and gameov are reset between cases.
		Playing();
		Game.money = -1;
		Run("wait 0.02");
		Assert.True(Shown("gameov"));
		(Game.money, Game.bit, Game.contamination) = (0, 0, 99.9f);
		Game.gameov.SetActive(false);
		Run("wait 0.02");
		Assert.False(Shown("gameov"));
		Game.contamination = 100;
		Run("wait 0.02");
		Assert.True(Shown("gameov"));
		(Game.bit, Game.contamination, Game.coal, Game.nuke, Game.energy, Game.timeLimit2) = (0, 50, 0, 0, 110000, 2);
		Run("wait 0.02");
		Assert.False(Shown("win"));
		Game.coal = 1;
		Game.energy = 110001;
		Run("wait 0.02");
		Assert.False(Shown("win"));
		Game.coal = 0;
		Run("wait 0.02");
		Assert.True(Shown("win"));
		float day = Game.day;
		Run("wait 1");
		Assert.Equal(day, Game.day);
	}

	[Fact]
	public void EscapeAutosavesAndGoesToTheMenu()
	{
		Playing();
		// Each cell is saved under string plus its index, so cell (3, 4) is stored in string34.
		Set(3, 4, 14);
		Game.money = 12345;
		Run("key escape");
		Assert.Equal("menu", host.scene);
		Assert.Equal((12345, 14, 7), (PlayerPrefs.GetInt("money"), PlayerPrefs.GetInt("string34"), PlayerPrefs.GetInt("string11")));
	}

	[Fact]
	public void GodModeAddsMoneyOnARightClickOnItsObject()
	{
		Playing();
		Game.money = 5;
		Run("rclick", "rclick godmode");
		Assert.Equal(10005f, Game.money);
	}

	[Fact]
	public void TheTutorialHoldsTheGameUntilItsThirdClick()
	{
		Run("press new");
		float day = Game.day;
		Run("wait 1", "rclick");
		Assert.True(Shown("arrow3"));
		Assert.Equal(day, Game.day);
		Assert.Equal(1.5f, Camera.main.orthographicSize);
		// Setting (8, 3), which is cell 83, leaves exactly one nuke on the map; until the third
		// click the day stays still.
		for (int i = 11; i < 170; i++)
			if ((int)Game.arr[i] == 2 && i != 83)
				Game.arr[i] = 0;
		Set(8, 3, 2);
		Run("click", "click", "wait 0.02");
		Assert.True(Shown("arrow1") && Shown("TabStage2"));
		Assert.Equal(new Vector3(6, 10, 2), Camera.main.transform.position);
		Run("click", "wait 1");
		Assert.False(Shown("help"));
		Assert.True(Game.day > 1.9f);
		Assert.Equal(0, PlayerPrefs.GetInt("camoff"));
	}

	[Fact]
	public void TheCameraDragsZoomsOutAndBackAndStaysInBounds()
	{
		Playing();
		Camera.main.transform.position = new Vector3(6, 10, 3);
		// At size 1.5, one pixel is 2 * 1.5 / 1080 world units, so a 108-pixel drag moves the
		// camera 0.3, from x 6 to 5.7.
		Run("drag 108 0");
		Assert.Equal(5.7f, Camera.main.transform.position.x, 3);
		// A right click shows the overview at (7.45, 10, 3.3) with size 5.2 and sets zoomed; a
		// second right click returns to x 5.7, z 3 and size 1.5.
		Run("rclick", "drag 108 108");
		Assert.Equal((new Vector3(7.45f, 10, 3.3f), 5.2f), (Camera.main.transform.position, Camera.main.orthographicSize));
		Assert.Equal(1, PlayerPrefs.GetInt("zoomed"));
		Run("rclick");
		Assert.Equal((5.7f, 3f, 1.5f), (Camera.main.transform.position.x, Camera.main.transform.position.z, Camera.main.orthographicSize));
		Assert.Equal(0, PlayerPrefs.GetInt("zoomed"));
		// Huge drags clamp the close view to x 2.16 to 12.81 and z 0.57 to 6.9.
		Run("drag -100000 -100000");
		Assert.Equal((12.81f, 6.9f), (Camera.main.transform.position.x, Camera.main.transform.position.z));
		Run("drag 100000 100000");
		Assert.Equal((2.16f, 0.57f), (Camera.main.transform.position.x, Camera.main.transform.position.z));
	}
}
