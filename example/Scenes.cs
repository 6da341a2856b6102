/*
 * Builds the two scenes the host can load: the menu and the 16 by 9 board. Each scene is made of
 * bare GameObjects with the game's components added, and their public fields are filled with the
 * panels, texts, images and named blank textures those components refer to. Every clickable action
 * is registered through Button under the word the tests press. A child object reads as shown only
 * while all of its parents are active. Each build replaces Camera.main with its own new camera.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two scenes, "menu" and "16x9 v2", built from the game's classes with their public fields
/// wired as the scenes would have them; art is a blank texture carrying its name.
/// </summary>
public partial class Host
{
	/// <summary>
	/// A null parent leaves the object at the top level; only its own active flag is set here.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var made = new GameObject(name);
		made.transform.parent = parent?.transform;
		made.SetActive(active);
		return made;
	}

	static T Ui<T>(string name, GameObject parent = null, bool active = true, float x = 0f, float y = 0f) where T : Graphic, new()
	{
		var ui = Make(name, parent, active).AddComponent<T>();
		ui.rectTransform.anchoredPosition = new Vector2(x, y);
		return ui;
	}

	static T On<T>(string name, GameObject parent) where T : Component, new() => Make(name, parent).AddComponent<T>();

	/// <summary>
	/// Blank textures carry only a name, and that name is what the tile and plane checks compare.
	/// </summary>
	static Texture2D Art(string name) => new Texture2D { name = name };

	/// <summary>
	/// Several entries can share one object; a shop slot, for example, holds both its buy action
	/// and its info action.
	/// </summary>
	void Button(string name, GameObject on, Action click) => buttons.Add((name, on, click));

	void BuildMenu()
	{
		var view = Make("Main Camera");
		view.transform.position = new Vector3(0f, 1f, -10f);
		Camera.main = view.AddComponent<Camera>();
		view.AddComponent<aspectratio>();
		GameObject.CreatePrimitive(PrimitiveType.Cube).AddComponent<move>().gameObject.name = "move";
		var plane = GameObject.CreatePrimitive(PrimitiveType.Cube).AddComponent<planetexture>();
		plane.gameObject.name = "plane";
		plane.texture1 = Art("texture1");
		plane.texture2 = Art("texture2");

		// Only the menu panel starts active, so the switch components decide which sub-panel
		// shows.
		var menu = Make("menu panel");
		var load2 = Make("load panel", null, false);
		var save2 = Make("save panel", null, false);
		var settings2 = Make("settings panel", null, false);
		var creditsPanel = Make("credits panel", null, false);
		// Each sub-panel gets its own back button wired to all five panels, so a single backbutton
		// script can return from any of them.
		foreach (var panel in new[] { load2, save2, settings2, creditsPanel })
		{
			var back = On<backbutton>("back", panel);
			(back.load2, back.menu, back.save2, back.settings2, back.credits) = (load2, menu, save2, settings2, creditsPanel);
			Button("back", back.gameObject, back.backb);
		}

		var start = On<Base>("new", menu);
		Button("new", start.gameObject, start.LoadLevel);
		var resume = On<ResumeOnEscape>("resume", menu);
		Button("resume", resume.gameObject, resume.resume);
		var load = On<LoadMenuSwitch>("load", menu);
		(load.load2, load.menu) = (load2, menu);
		Button("load", load.gameObject, load.ShowLoadPanel);
		var save = On<SavePanelSwitch>("save", menu);
		(save.save2, save.menu) = (save2, menu);
		Button("save", save.gameObject, save.ShowSavePanel);
		var settings = On<SettingsPanelSwitch>("settings", menu);
		(settings.settings2, settings.menu) = (settings2, menu);
		Button("settings", settings.gameObject, settings.settings);
		var quit = On<exit>("exit", menu);
		Button("exit", quit.gameObject, quit.ClearDataAndQuit);

		// The saved sign starts hidden. Each slot button runs its save first and shows the sign
		// only after that call returns.
		var saved = save2.AddComponent<GameSaved>();
		saved.sign = Ui<Text>("saved", save2, false);
		saved.sign.text = "Mentve!";
		var save1 = On<SaveSlotOneData>("save1", save2);
		Button("save1", save1.gameObject, () => { save1.save1(); saved.ShowSavedMessage(); });
		// The names save2 and load2 already hold the save and load panels, so the second-slot
		// components are kept in save2Slot and load2Slot.
		var save2Slot = On<SaveSlotTwoData>("save2", save2);
		Button("save2", save2Slot.gameObject, () => { save2Slot.save2(); saved.ShowSavedMessage(); });
		var save3 = On<SaveSlotThreeData>("save3", save2);
		Button("save3", save3.gameObject, () => { save3.save3(); saved.ShowSavedMessage(); });

		var deleted = load2.AddComponent<GameDeleted>();
		deleted.sign = Ui<Text>("deleted", load2, false);
		deleted.sign.text = "Törölve!";
		var load1 = On<LoadSlotOneButton>("load1", load2);
		Button("load1", load1.gameObject, load1.load1);
		var load2Slot = On<LoadSlotTwoButton>("load2", load2);
		Button("load2", load2Slot.gameObject, load2Slot.load2);
		var load3 = On<LoadSlotThreeButton>("load3", load2);
		Button("load3", load3.gameObject, load3.load3);
		var delete1 = On<DeleteSlotOneData>("delete1", load2);
		Button("delete1", delete1.gameObject, () => { delete1.ClearSlotOneKeys(); deleted.ShowDeletedMessage(); });
		var delete2 = On<DeleteSlotTwoData>("delete2", load2);
		Button("delete2", delete2.gameObject, () => { delete2.ClearSlotTwoKeys(); deleted.ShowDeletedMessage(); });
		var delete3 = On<DeleteSlotThreeData>("delete3", load2);
		Button("delete3", delete3.gameObject, () => { delete3.ClearSlotThreeKeys(); deleted.ShowDeletedMessage(); });

		// The toggle actions sit on plain objects that carry no component of their own.
		var toggles = settings2.AddComponent<toggle_all2>();
		toggles.mark1 = Ui<Image>("mark1", settings2);
		toggles.mark2 = Ui<Image>("mark2", settings2);
		toggles.mark3 = Ui<Image>("mark3", settings2);
		Button("tooltip", Make("tooltip", settings2), toggles.tooltip);
		Button("inforight", Make("inforight", settings2), toggles.inforight);
		Button("clear", Make("clear", settings2), toggles.clear);
		var credit = On<credits>("credits", settings2);
		(credit.settings2, credit.CreditsPanel, credit.load2, credit.save2) = (settings2, creditsPanel, load2, save2);
		Button("credits", credit.gameObject, credit.CREDIT);
	}

	void BuildGame()
	{
		// camera_move receives Camera.main itself, so any zoom or move it makes is seen on
		// Camera.main.
		var view = Make("Main Camera");
		view.transform.position = new Vector3(5f, 10f, 3f);
		Camera.main = view.AddComponent<Camera>();
		Camera.main.orthographicSize = 1.5f;
		view.AddComponent<camera_move>().mainCamera = Camera.main;

		var state = Make("objects");
		game = state.AddComponent<objects>();
		game.bit = 0;
		game.fadeSpeed = 10f;
		// Every public Texture2D field of objects gets a blank texture named after the field.
		// Every public Text field gets a top-level Text with the field's name, which lets HUD
		// texts such as money2 be found by name.
		foreach (var field in typeof(objects).GetFields().Where(f => f.FieldType == typeof(Texture2D)))
			field.SetValue(game, Art(field.Name));
		foreach (var field in typeof(objects).GetFields().Where(f => f.FieldType == typeof(Text)))
			field.SetValue(game, Ui<Text>(field.Name));
		game.gameov = Make("gameov", null, false);
		game.win = Make("win", null, false);
		// The cubes sit at world x 0 to 15 and z 0 to 8, but the dictionary keys are 1-based: the
		// cube at (0, 0, 0) is tile (1, 1), and the one at (15, 0, 8) is tile (16, 9).
		for (int x = 0; x < 16; x++)
			for (int z = 0; z < 9; z++)
			{
				var tile = GameObject.CreatePrimitive(PrimitiveType.Cube);
				tile.name = $"tile {x + 1} {z + 1}";
				tile.transform.position = new Vector3(x, 0f, z);
				tiles[(x + 1, z + 1)] = tile.AddComponent<texture>();
				tiles[(x + 1, z + 1)].obj = state;
			}

		var canvas = Make("canvas");
		var slider = canvas.AddComponent<panel>();
		// The close button and the sign are children of this inactive panel, so they read as
		// hidden until it opens.
		slider.SlidingPanel = Ui<Image>("SlidingPanel", null, false, 497f, -225f);
		slider.openbut = Make("open");
		Button("open", slider.openbut, slider.Openpanel);
		Button("close", Make("close", slider.SlidingPanel.gameObject), slider.Closepanel);
		game.sign = Ui<Image>("sign", slider.SlidingPanel.gameObject);

		var shop = slider.SlidingPanel.gameObject.AddComponent<buttons>();
		shop.StateObject = state;
		var info = canvas.AddComponent<info_all>();
		info.Tooltip = Ui<Text>("Tooltip", null, false);
		info.info = Ui<Text>("info", info.Tooltip.gameObject);
		var choices = new (string name, Action buy, Action hover)[]
		{
			("wind", shop.BuyWind, info.ShowWindInfo), ("nuke", shop.BuyNuclear, info.ShowNukeInfo),
			("coal", shop.BuyCoal, info.ShowCoalInfo), ("sun", shop.BuySun, info.ShowSunInfo),
			("water", shop.BuyWater, info.water), ("demolish", shop.Demolish, info.buldozer),
			("type14", shop.BuyType14, null), ("type15", shop.BuyType15, null),
		};
		var signs = canvas.AddComponent<signpos>();
		(signs.sign, signs.obj) = (game.sign, state);
		for (int i = 0; i < choices.Length; i++)
		{
			// choice is declared inside the loop so that each lambda captures its own entry rather
			// than the shared i.
			var choice = choices[i];
			// Slots step down by 60 from y 155, so Slot1 is at 155 and Slot8 at -265. The
			// reflection call requires signpos to have public fields Slot1 to Slot8.
			var slot = Ui<Image>("Slot" + (i + 1), slider.SlidingPanel.gameObject, true, -60f, 155f - 60f * i);
			typeof(signpos).GetField("Slot" + (i + 1)).SetValue(signs, slot);
			Button(choice.name, slot.gameObject, () => { choice.buy(); game.sign.gameObject.SetActive(true); });
			if (choice.hover != null)
				Button(choice.name == "demolish" ? "info-buldozer" : "info-" + choice.name, slot.gameObject, choice.hover);
		}

		var facts = canvas.AddComponent<wiki_all>();
		facts.PopupText = Ui<Text>("PopupText", null, false);
		facts.wiki = Ui<Text>("wiki", facts.PopupText.gameObject);
		foreach (var (name, show) in new (string, Action)[] { ("wind", facts.ShowWindFact), ("nuke", facts.ShowNukeFact), ("coal", facts.ShowCoalFact),
			("sun", facts.ShowSunFact), ("water", facts.water), ("energy", facts.energy), ("hide", facts.byebye) })
			Button("wiki-" + name, Make("wiki-" + name, canvas), show);

		// The god mode cube sits at (-1, 0, -1), outside the tile grid.
		var god = GameObject.CreatePrimitive(PrimitiveType.Cube).AddComponent<godmode>();
		(god.gameObject.name, god.obj) = ("godmode", state);
		god.transform.position = new Vector3(-1f, 0f, -1f);

		// The help object is both game.help and the guide's Overlay, so hiding it also hides the
		// arrows and tab images inside it.
		game.help = Make("help", null, false);
		var guide = game.help.AddComponent<TutorialGuide>();
		(guide.obj, guide.Overlay) = (state, game.help);
		guide.arrow1 = Ui<Image>("arrow1", game.help, false);
		guide.arrow2 = Ui<Image>("arrow2", game.help, false);
		guide.arrow3 = Ui<Image>("arrow3", game.help, false);
		guide.TabStage0 = Ui<Image>("TabStage0", game.help, false);
		guide.TabStage1 = Ui<Image>("TabStage1", game.help, false);
		guide.TabStage2 = Ui<Image>("TabStage2", game.help, false);
	}
}
