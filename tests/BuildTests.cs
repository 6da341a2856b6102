/*
 * Checks the game screen through the same text commands a script would send. Each test starts in
 * play with the build panel opened. It then sets cells and game fields directly, presses buttons,
 * clicks tiles or waits, and asserts on cells, money, counters, shown textures and saved prefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuildTests : Play
{
	public BuildTests()
	{
		Playing();
		Run("press open");
	}

	[Fact]
	public void AChoiceNeedsItsPrice()
	{
		// A price one short leaves pressed 0 and comp -1, so wind at 4999 is refused and at 5000
		// sets comp 1; demolish needs no money.
		foreach (var (button, price, comp) in new[] { ("wind", 5000, 1), ("nuke", 35000, 2), ("coal", 15000, 3), ("sun", 7000, 4), ("water", 7000, 9), ("type14", 2500, 14), ("type15", 2500, 15) })
		{
			(Game.money, Game.pressed, Game.comp) = (price - 1, 0, -1);
			Run("press " + button);
			Assert.Equal((0, -1), (Game.pressed, Game.comp));
			Game.money = price;
			Run("press " + button);
			Assert.Equal((1, comp), (Game.pressed, Game.comp));
		}
		(Game.money, Game.comp) = (0, -1);
		Run("press demolish");
		Assert.Equal((1, 0), (Game.pressed, Game.comp));
	}

	[Fact]
	public void APlantIsBuiltOnAnEmptyCellOnceAClick()
	{
		// The cell at 2 2 holds 8, so the first click changes neither it nor the money.
		foreach (var (button, code, price) in new[] { ("wind", 1, 5000), ("coal", 3, 15000), ("sun", 4, 7000), ("type14", 14, 2500), ("type15", 15, 2500) })
		{
			(Game.wind, Game.coal, Game.sun, Game.clrb, Game.clrw) = (0, 0, 0, 0, 0);
			Set(2, 2, 8);
			Set(2, 3, 0);
			Set(2, 4, 0);
			Game.money = 100000;
			Run("press " + button, "click 2 2");
			Assert.Equal((8, 100000f), (Cell(2, 2), Game.money));
			// Only the first click after a press builds, so 2 4 stays 0 and one price is taken.
			Run("press " + button, "click 2 3", "click 2 4");
			Assert.Equal((code, 0, 100000f - price), (Cell(2, 3), Cell(2, 4), Game.money));
			// The counters are zeroed each pass, so exactly one of them must grow per build.
			Assert.Equal(1, Game.wind + Game.coal + Game.sun + Game.clrb + Game.clrw);
		}
		// The last pass built type15, so its tile shows texture15.
		Assert.Equal("texture15", Shows(2, 3));
	}

	[Fact]
	public void NuclearNeedsWaterBesideAndNoCity()
	{
		Game.nuke = 0;
		// Only the last row, 0 to the west and 6 to the east, builds: the cell becomes 2 and money
		// drops from 100000 to 65000.
		foreach (var (west, east, built) in new[] { (0, 0, false), (5, 7, false), (7, 6, false), (0, 6, true) })
		{
			Set(2, 5, 0);
			Set(1, 5, west);
			Set(3, 5, east);
			Set(2, 4, 0);
			Set(2, 6, 0);
			Game.money = 100000;
			Run("press nuke", "click 2 5");
			Assert.Equal(built ? 2 : 0, Cell(2, 5));
			Assert.Equal(built ? 65000f : 100000f, Game.money);
		}
		Assert.Equal(1, Game.nuke);
	}

	[Fact]
	public void WaterIsBuiltOnRiverOrLakeOnly()
	{
		Game.water = 0;
		// Codes 0 and 6 stay put at no charge, while 5 becomes 9 and 10 becomes 11 for 7000 each,
		// giving two water plants.
		foreach (var (cell, built) in new[] { (0, 0), (6, 6), (5, 9), (10, 11) })
		{
			Set(4, 4, cell);
			Game.money = 100000;
			Run("press water", "click 4 4");
			Assert.Equal(built, Cell(4, 4));
			Assert.Equal(cell == built ? 100000f : 93000f, Game.money);
		}
		Assert.Equal(2, Game.water);
	}

	[Fact]
	public void DemolishRefundsAndGivesTheWaterCellBack()
	{
		(Game.wind, Game.nuke, Game.coal, Game.sun, Game.water, Game.clrb, Game.clrw) = (1, 1, 1, 1, 2, 1, 1);
		// Each tuple is the code before, the code left and the refund from zero; for example 9
		// leaves 5 and returns 1500, and 7 returns nothing.
		foreach (var (cell, after, refund) in new[] { (1, 0, 1500), (2, 0, 5000), (3, 0, 2000), (4, 0, 1000), (9, 5, 1500), (11, 10, 1500), (14, 0, 1500), (15, 0, 1500), (7, 7, 0) })
		{
			Set(6, 6, cell);
			Game.money = 0;
			Run("press demolish", "click 6 6");
			Assert.Equal((after, (float)refund), (Cell(6, 6), Game.money));
		}
		Assert.Equal(0, Game.wind + Game.nuke + Game.coal + Game.sun + Game.water + Game.clrb + Game.clrw);
	}

	[Fact]
	public void TilesShowTheirCellAndCitiesFollowTheirNeighbours()
	{
		// Every other cell holding 2 is cleared, so the saved nukeposx and nukeposz can only point
		// at 4 4.
		for (int i = 11; i < 170; i++)
			if ((int)Game.arr[i] == 2)
				Game.arr[i] = 0;
		Set(3, 3, 1);
		Set(5, 5, 7);
		Set(5, 6, 12);
		Set(5, 4, 7);
		Set(5, 3, 0);
		Set(5, 2, 0);
		Set(6, 4, 0);
		Set(6, 5, 0);
		Set(6, 6, 0);
		Set(7, 6, 0);
		Set(4, 4, 2);
		Run("wait 0.02");
		Assert.Equal(("texture2", "city13", "city11", "texture1", "texture3"), (Shows(3, 3), Shows(5, 5), Shows(5, 6), Shows(5, 4), Shows(4, 4)));
		Assert.Equal((4, 4), (PlayerPrefs.GetInt("nukeposx"), PlayerPrefs.GetInt("nukeposz")));
	}

	[Fact]
	public void ConfirmRaisesTheLevelToFourAndCancelDoesNothing()
	{
		// Cancel on an unconfirmed tile leaves Level at 1.
		Run("cancel 3 3");
		Assert.Equal(1, host.tiles[(3, 3)].Level);
		// With bit 1 a marker cube is made; clearing Ready on a later frame textures it by level.
		Set(3, 3, 1);
		host.tiles[(3, 3)].bit = 1;
		Run("confirm 3 3");
		host.tiles[(3, 3)].Ready = 0;
		Run("wait 0.02");
		Assert.Equal("two", host.Find("Cube").GetComponent<Renderer>().material.mainTexture.name);
		// After four confirms in all, Level is 4.
		Run("confirm 3 3", "confirm 3 3", "confirm 3 3");
		Assert.Equal(4, host.tiles[(3, 3)].Level);
	}

	[Fact]
	public void TheSignMarksThePendingChoice()
	{
		// The nuke sign sits at y 95 and the sun sign at y -25; building on a cell hides it.
		Run("press nuke");
		Assert.True(Shown("sign"));
		Assert.Equal(new Vector2(-60, 95), Game.sign.rectTransform.anchoredPosition);
		Run("press sun");
		Assert.Equal(new Vector2(-60, -25), Game.sign.rectTransform.anchoredPosition);
		Set(3, 3, 0);
		Run("click 3 3");
		Assert.False(Shown("sign"));
	}

	[Fact]
	public void ThePanelSlidesAndHidesWhileZoomedOut()
	{
		// The constructor opened the panel, so open is hidden; close slides it back and shows
		// open, and rclick hides both.
		Assert.False(Shown("open"));
		Run("wait 1");
		Assert.True(host.Find("SlidingPanel").GetComponent<Image>().rectTransform.anchoredPosition.x <= 310);
		Run("press close", "wait 1");
		Assert.True(host.Find("SlidingPanel").GetComponent<Image>().rectTransform.anchoredPosition.x >= 497);
		Assert.True(Shown("open") && Shown("SlidingPanel"));
		Run("rclick");
		Assert.False(Shown("open") || Shown("SlidingPanel"));
	}

	[Fact]
	public void TooltipsShowOnlyWithBothSettingsOn()
	{
		// With only tooltipswitch set nothing shows; with inforightswitch too it shows the price
		// and is gone after 3.1 seconds.
		PlayerPrefs.SetInt("tooltipswitch", 1);
		Run("press info-wind");
		Assert.False(Shown("Tooltip"));
		PlayerPrefs.SetInt("inforightswitch", 1);
		Run("press info-nuke");
		Assert.True(Shown("Tooltip"));
		Assert.StartsWith("Ára: 35000", host.Find("info").GetComponent<Text>().text);
		Run("wait 3.1");
		Assert.False(Shown("Tooltip"));
	}

	[Fact]
	public void FactsShowOneOfThreeUntilHidden()
	{
		// After eight seconds the text is one of the three coal_wiki prefs, and wiki-hide removes
		// it.
		Run("press wiki-coal", "wait 8");
		Assert.True(Shown("PopupText"));
		string fact = host.Find("wiki").GetComponent<Text>().text;
		Assert.StartsWith("Tudtad?", fact);
		Assert.Contains(fact, new[] { 1, 2, 3 }.Select(i => PlayerPrefs.GetString("coal_wiki" + i)));
		Run("press wiki-hide");
		Assert.False(Shown("PopupText"));
	}
}
