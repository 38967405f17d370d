// The start's scenes (what the Unity scenes held): each scene the scripts load, built in code with
// only the objects, components and references the scripts look up or read. Art and sound are blank
// placeholders: sprites and materials with a name, silent clips of a set length.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	// array sizes follow the indexes the scripts use
	static readonly Dictionary<string, int> Sizes = new Dictionary<string, int> {
		{ "MenuButtonImage", 5 }, { "MenuAudioSource", 6 },
		{ "MainButtonsImagesClicked", 5 }, { "EnemyImages", 6 }, { "MissionButtonClicked", 5 }, { "PlanetsImage", 3 },
		{ "Screen3ImageSlots", 3 }, { "ScreenPanel", 1 }, { "TextPanel", 1 }, { "MissionPanel", 1 }, { "AllMissionSound", 25 },
		{ "VictoryText", 7 }, { "VictoryPanel", 3 }, { "SideImages", 9 },
		{ "FighterMainStatsPanelImage", 5 }, { "Nr", 10 }, { "WeaponClassIcon", 7 }, { "FighterWeaponSelectClicked", 6 },
		{ "ColorClicked", 5 }, { "ColorMaterial", 5 }, { "WeaponSlotClicked", 8 }, { "MaxClassImage", 3 },
		{ "FightersCostPanelImage", 5 }, { "TutorialSound", 10 },
		{ "GunShotClip", 5 }, { "MenuButtonsImages", 3 }, { "MsPointerMaterial", 2 }, { "ImpactClip", 6 },
		{ "ImpactSound", 9 }, { "MissileBeepClip", 2 }, { "WarningSounds", 3 }, { "GunShotSource", 8 },
		{ "skybox", 5 }, { "MainFighterGun", 0 }, { "InstructionsAudioClip", 6 }, { "EndGameClip", 2 },
	};
	// public fields the scripts fill themselves while they run
	static readonly HashSet<string> SetByScripts = new HashSet<string> { "LockedTarget", "MainFighterGun" };
	/// <summary>
	/// Maps a name to the first object created with that name since Begin; later objects of the
	/// same name are not recorded, so lookups return the earliest.
	/// </summary>
	static Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	/// <summary>
	/// Maps each scene name the scripts load to its builder in Engine.Scenes.
	/// </summary>
	public static void Register()
	{
		Engine.Scenes["First"] = First;
		Engine.Scenes["StartMenu"] = StartMenu;
		Engine.Scenes["BriefingRoomScene"] = BriefingRoom;
		Engine.Scenes["HangerScene"] = Hanger;
		Engine.Scenes["ViewCorrectionScene"] = Mission;
	}

	/// <summary>
	/// Components are added in the given order before parenting, and AddComponent first adds any
	/// component a type requires.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent, params Type[] components)
	{
		var g = new GameObject(name);
		foreach (Type t in components) g.AddComponent(t);
		if (parent != null) g.transform.parent = parent.transform;
		if (!made.ContainsKey(name)) made[name] = g;
		return g;
	}

	/// <summary>
	/// Every UI element carries all five components, so a field of type Image, Text, Button or
	/// GameObject can be served by the same object.
	/// </summary>
	internal static GameObject UI(string name, GameObject parent)
	{
		return Obj(name, parent, typeof(RectTransform), typeof(Image), typeof(Text), typeof(Button), typeof(BoxCollider));
	}

	static void UIs(GameObject parent, params string[] names) { foreach (string n in names) UI(n, parent); }

	/// <summary>
	/// A looping 120-second clip is started at once; Play records the source and clip name in
	/// Engine.soundsStarted.
	/// </summary>
	internal static AudioSource Music(string name, GameObject parent)
	{
		AudioSource music = Obj(name, parent, typeof(AudioSource)).GetComponent<AudioSource>();
		music.clip = new AudioClip(name + "Clip", 120f);
		music.loop = true;
		music.Play();
		return music;
	}

	/// <summary>
	/// Clears only the name registry, so a new scene's lookups never find objects named in the last
	/// one; each builder calls it first.
	/// </summary>
	static void Begin() { made.Clear(); }

	// fills each public field still empty with the scene object of that name (made if missing),
	// or with a named placeholder sprite, material or clip
	internal static void Fill(MonoBehaviour script, GameObject parent, Dictionary<string, string[]> names = null)
	{
		// Only public instance fields declared on the script's own class are visited, not
		// inherited ones.
		foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			object value = f.GetValue(script);
			// A field counts as set when it is not null and not an empty array; value is typed
			// object, so this is a reference test, and a destroyed Unity object still counts as
			// set.
			if (SetByScripts.Contains(f.Name) || value != null && !(value is Array a && a.Length == 0)) continue;
			Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			// Fields whose element type is not a Unity object, such as numbers and strings, are
			// left alone.
			if (!typeof(UnityEngine.Object).IsAssignableFrom(t)) continue;
			string[] n;
			// A names entry overrides the default, which is the field's own name, or for arrays
			// its name plus 0 up to the Sizes count minus one.
			if (names == null || !names.TryGetValue(f.Name, out n))
				n = f.FieldType.IsArray ? Enumerable.Range(0, Sizes[f.Name]).Select(i => f.Name + i).ToArray() : new[] { f.Name };
			object[] values = n.Select(x => Placeholder(t, x, parent)).ToArray();
			if (!f.FieldType.IsArray) { f.SetValue(script, values[0]); continue; }
			// Array.CreateInstance with the element type gives the field a typed array, such as
			// Text[], which SetValue needs.
			Array array = Array.CreateInstance(t, values.Length);
			for (int i = 0; i < values.Length; i++) array.SetValue(values[i], i);
			f.SetValue(script, array);
		}
	}

	/// <summary>
	/// Sprites, materials and clips are new on every call, with clips 1 second long; any other type
	/// is found or made by name, then its component is read or added, so two fields naming the same
	/// object share it, each taking its own component type.
	/// </summary>
	static object Placeholder(Type t, string name, GameObject parent)
	{
		if (t == typeof(Sprite)) return new Sprite(name);
		if (t == typeof(Material)) return new Material(name);
		if (t == typeof(AudioClip)) return new AudioClip(name, 1f);
		GameObject g;
		if (!made.TryGetValue(name, out g))
			g = t == typeof(GameObject) || t == typeof(Image) || t == typeof(Text) ? UI(name, parent) : Obj(name, parent);
		if (t == typeof(GameObject)) return g;
		Component c = g.GetComponent(t) ?? g.AddComponent(t);
		// An AudioSource still without a clip gets a half-second one.
		if (c is AudioSource s && s.clip == null) s.clip = new AudioClip(name + "Clip", 0.5f);
		return c;
	}

	static void First()
	{
		Begin();
		Obj("First", null, typeof(First));
	}

	static void StartMenu()
	{
		Begin();
		GameObject canvas = Obj("MenuCanvas", null, typeof(MainMenuScript));
		var menu = canvas.GetComponent<MainMenuScript>();
		GameObject main = UI("MainPanel", canvas), options = UI("OptionsPanel", canvas);
		UIs(main, "PlayButton", "OptionsButton");
		UIs(options, "OptionsBackButton", "OptionsResetButton", "OptionsGazeUpButton", "OptionsGazeDownButton",
			"OptionsVolUpButton", "OptionsVolDownButton", "GazeTimerText", "VolumeText");
		menu.AmbientSound = Music("AmbientSound", canvas);
		string[] anims = { "MainCameraAnim", "MenuCameraMove", "CanvasAnim", "MenuCanvasMove", "PlanetEarthAnim", "MenuEarthScale", "SunAnim", "SunAnimation" };
		// The array holds pairs of object name and clip name, so i steps by two: MainCameraAnim
		// gets clip MenuCameraMove, and each clip is 1 second long.
		for (int i = 0; i < anims.Length; i += 2)
			Obj(anims[i], null, typeof(Animation)).GetComponent<Animation>().AddClip(anims[i + 1], 1f);
		// Fill comes last so the objects made above are found by name instead of being made again.
		Fill(menu, canvas);
	}

	static void BriefingRoom()
	{
		Begin();
		GameObject room = Obj("BriefingRoom", null, typeof(MissionControlScript));
		var control = room.GetComponent<MissionControlScript>();
		string[] earth = Enumerable.Range(1, 5).Select(i => "EarthMission" + i + "Button").ToArray();
		string[] mars = Enumerable.Range(1, 5).Select(i => "MarsMission" + i + "Button").ToArray();
		string[] jupiter = Enumerable.Range(1, 5).Select(i => "JupiterMission" + i + "Button").ToArray();
		// Order: Earth 1 to 4, Mars 1 to 4, Jupiter 1 to 5, then Mars 5, Earth 5 and
		// FinalStrikeButton, 16 buttons in all.
		string[] all = earth.Take(4).Concat(mars.Take(4)).Concat(jupiter).Concat(new[] { mars[4], earth[4], "FinalStrikeButton" }).ToArray();
		// The trailing 0 matches Fill's array naming: MissionPanel and TextPanel have size 1 in
		// Sizes, so their element 0 is found here.
		GameObject list = UI("MissionPanel0", room), text = UI("TextPanel0", room);
		UIs(list, all);
		UIs(text, "NextButton", "Screen2Text", "ScreenPanel0", "Screen3ImageSlots0", "Screen3ImageSlots1", "Screen3ImageSlots2");
		UIs(room, "BackButton", "Screen2Title", "Screen1Text", "VictoryPanel0");
		// VictoryText0 to VictoryText6 go under the panel through the registry, matching the size
		// 7 that Fill asks for.
		for (int i = 0; i < 7; i++) UI("VictoryText" + i, made["VictoryPanel0"]);
		text.SetActive(false);
		control.AmbientSound = Music("AmbientSound", room);
		foreach (string light in new[] { "Light1", "Light2" }) Obj(light, room, typeof(Light));
		Fill(control, room, new Dictionary<string, string[]> {
			{ "EarthMissionButtons", earth }, { "MarsMissionButtons", mars }, { "JupiterMissionButtons", jupiter }, { "AllMissionsButtons", all } });
	}

	static void Hanger()
	{
		Begin();
		GameObject canvas = Obj("HangerCanvas", null, typeof(HangerCanvasScript));
		var hanger = canvas.GetComponent<HangerCanvasScript>();
		string[] fighters = { "F-201", "F-202", "F-203", "F-301", "F-302" };
		string[] weapons = { "RFG1", "RFG2", "RFG3", "SFG1", "SFG2", "SFG3" };
		string[] buy = { "RFGClass1BuyButton", "RFGClass2BuyButton", "RFGClass3BuyButton", "SFGClass1BuyButton", "SFGClass2BuyButton", "SFGClass3BuyButton" };
		string[] picked = weapons.Select(w => w + "PickedButton").ToArray();
		string[] pickedCount = weapons.Select(w => w + "PickedCount").ToArray();
		string[] boughtCount = weapons.Select(w => w + "BoughtCount").ToArray();
		string[] slots = Enumerable.Range(1, 8).Select(i => "WeaponSlot" + i + "Button").ToArray();
		string[] slotIcons = Enumerable.Range(1, 8).Select(i => "WeaponSlot" + i + "Icon").ToArray();
		string[] colors = { "YellowButton", "BlueButton", "GreenButton", "BlackButton", "RedButton" };
		string[] digits = Enumerable.Range(1, 7).Select(i => "MoneyDigit" + i).ToArray();
		string[] lights = fighters.Select(f => f + "Light").ToArray();

		GameObject mover = Obj("Mover", null);
		for (int i = 0; i < 5; i++) {
			GameObject f = Obj(fighters[i], mover, typeof(MeshRenderer));
			// Fighters line up 7 units apart along negative x: F-201 at 0 and F-302 at -28.
			f.transform.localPosition = new Vector3(-7 * i, 0, 0);
			Obj(lights[i], f, typeof(Light));
		}
		GameObject side = UI("FighterSidePanel", canvas), main = UI("FighterMainPanel", canvas);
		GameObject stats = UI("FighterMainStatsPanel", main), arming = UI("FighterMainWeaponsPanel", main);
		UIs(side, colors);
		UIs(main, slots);
		UIs(main, "FighterStatsButton");
		UIs(stats, slotIcons);
		UIs(arming, picked);
		UIs(arming, "MaxClassImage");
		// Each count sits under its picked button, found by name in the registry.
		for (int i = 0; i < 6; i++) UI(pickedCount[i], made[picked[i]]);
		UI("FighterCostPanel", canvas);
		UIs(UI("WeaponsSidePanel", canvas), "WeaponsBoughtButton", "RFGPanelButton", "SFGPanelButton");
		UIs(UI("RFGPanel", canvas), buy.Take(3).ToArray());
		UIs(UI("SFGPanel", canvas), buy.Skip(3).ToArray());
		UIs(UI("BoughtWeaponsPanel", canvas), boughtCount);
		UIs(UI("BankPanel", canvas), digits);
		UIs(canvas, "LeftButton", "RightButton", "MiddleButton", "PlayButton", "MenuButton", "WeaponsButton");
		hanger.Ambient = Music("Ambient", canvas);
		// Several fields share one name list, so one object can serve, for example, a weapon
		// slot's Button field and its Image field.
		Fill(hanger, canvas, new Dictionary<string, string[]> {
			{ "Fighter", fighters }, { "FighterLights", lights }, { "BuyWeaponsButton", new[] { "WeaponsButton" } }, { "BackButton", new[] { "MenuButton" } },
			{ "CurrentWeaponsBuyButton", new[] { "WeaponsBoughtButton" } }, { "RFGWeaponsBuyButton", new[] { "RFGPanelButton" } },
			{ "SFGWeaponsBuyButton", new[] { "SFGPanelButton" } }, { "WeaponClassBuyButton", buy }, { "WeaponClassBuyButtonImageHolder", buy },
			{ "FighterWeaponSelect", picked }, { "FighterWeaponSelectImageHolder", picked }, { "FighterWeaponSelectNr", pickedCount },
			{ "FighterWeaponSelectNrAvailable", pickedCount }, { "FighterWeaponBoughtNrAvailable", boughtCount },
			{ "WeaponSlot", slots }, { "WeaponSlotImage", slots }, { "FighterWeaponSlotIcon", slotIcons }, { "FighterWeaponSlotIconImage", slotIcons },
			{ "FighterColor", colors }, { "MoneyNr", digits }, { "MoneyNrObject", digits },
			{ "LeftButtonImageHolder", new[] { "LeftButton" } }, { "RightButtonImageHolder", new[] { "RightButton" } },
			{ "MiddleButtonImageHolder", new[] { "MiddleButton" } }, { "MenuButtonImageHolder", new[] { "MenuButton" } },
			{ "PlayButtonImageHolder", new[] { "PlayButton" } }, { "WeaponsButtonImageHolder", new[] { "WeaponsButton" } },
			{ "SFGPanelButtonImageHolder", new[] { "SFGPanelButton" } }, { "RFGPanelButtonImageHolder", new[] { "RFGPanelButton" } },
			{ "WeaponsBoughtButtonImageHolder", new[] { "WeaponsBoughtButton" } }, { "MaxClassImageHolder", new[] { "MaxClassImage" } },
			{ "FighterStatsImage", new[] { "FighterStatsButton" } }, { "FighterCostPanelImageHolder", new[] { "FighterCostPanel" } } });
		// HangerButton is added after Fill to each listed button, found by name in the registry.
		foreach (string b in slots.Concat(picked).Concat(buy).Concat(colors).Concat(new[] { "LeftButton", "RightButton", "MiddleButton",
			"PlayButton", "MenuButton", "WeaponsButton", "WeaponsBoughtButton", "RFGPanelButton", "SFGPanelButton", "FighterStatsButton" }))
			made[b].AddComponent<HangerButton>();
	}

	/// <summary>
	/// Clears the registry, then builds the mission scene in Missions.Build.
	/// </summary>
	static void Mission()
	{
		Begin();
		Missions.Build();
	}
}
