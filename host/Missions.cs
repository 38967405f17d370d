// The start's mission scene (ViewCorrectionScene): the player's fighter rig and HUD, the mission
// controller "Ms", and the prefabs the scripts instantiate (fighters, bullets, enemies, missile,
// mothership, explosions), with blank meshes of a set size for the colliders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Missions
{
	/// <summary>
	/// Goes through Scenes.Obj, so every object made here is also registered by name for later Fill
	/// lookups; only the first object of a name since the scene began is kept there.
	/// </summary>
	static GameObject Obj(string name, GameObject parent, params Type[] components) { return Scenes.Obj(name, parent, components); }

	static GameObject Prefab(string name, params Type[] components)
	{
		GameObject root = Obj(name, null, components);
		Engine.Prefab(root);
		return root;
	}

	/// <summary>
	/// Sets only vertices, no triangles: the eight corners of a box centred on the origin, x
	/// varying slowest and z fastest, so size (6,6,6) gives (-3,-3,-3) first and (3,3,3) last.
	/// </summary>
	static Mesh Box(Vector3 size)
	{
		var mesh = new Mesh { name = "Box" };
		mesh.vertices = new[] { -1, 1 }.SelectMany(x => new[] { -1, 1 }.SelectMany(y => new[] { -1, 1 }.Select(z =>
			new Vector3(x * size.x / 2, y * size.y / 2, z * size.z / 2)))).ToArray();
		return mesh;
	}

	/// <summary>
	/// Wires every reference the player and mission scripts are given directly, then ends with
	/// Fill, which fills only fields still null or empty, so the assignments above are kept and
	/// everything else gets a named placeholder.
	/// </summary>
	public static void Build()
	{
		// the player: fighter anchor, camera on the headset, guns' holders and sounds
		GameObject player = Obj("MainPlayer", null, typeof(Rigidbody), typeof(MainPlayerScript));
		player.GetComponent<Rigidbody>().isKinematic = true;
		var script = player.GetComponent<MainPlayerScript>();
		script.MainPlayer = player;
		script.CameraHolder = Obj("CameraHolder", player);
		GameObject camera = Obj("MainCamera", script.CameraHolder, typeof(Camera));
		camera.transform.localEulerAngles = Game.Sensor;
		script.MainCamera = camera.GetComponent<Camera>();
		script.EnemyLocationObject = Obj("EnemyLocationObject", camera);
		script.EnemyLocationArrow = Obj("EnemyLocationArrow", camera);
		script.MainFighter = Obj("MainFighter", player);
		// Places the fighter anchor 1.2 units below and 1 unit ahead of the player origin, in the
		// player's local space.
		script.MainFighter.transform.localPosition = new Vector3(0, -1.2f, 1f);
		// Eight holders, GunHolder1 to GunHolder8, enough for the eight guns of the largest
		// fighter below.
		script.GunHolder = Enumerable.Range(1, 8).Select(i => Obj("GunHolder" + i, player)).ToArray();
		script.ThemeMusic = Scenes.Music("ThemeMusic", player);
		script.PointerArrow = Obj("PointerArrow", null, typeof(LineRenderer)).GetComponent<LineRenderer>();
		script.MainPointer = Obj("MainPointer", null);
		script.EnemyLocator = Obj("EnemyLocator", null);
		script.EnemyLocatorHealthBar = Obj("EnemyLocatorHealthBar", script.EnemyLocator);
		script.EnemyLocatorTarget = Obj("EnemyLocatorTarget", null);
		script.MissilePointerHolder = Obj("MissilePointerHolder", null);
		script.MissilePointer = Obj("MissilePointer", script.MissilePointerHolder, typeof(MeshRenderer));
		// Both start inactive; GameObject.Find and the tag searches in this engine skip objects
		// that are not active in the hierarchy.
		script.MissilePointerHolder.SetActive(false);
		script.EnemyLocator.SetActive(false);

		// the HUD and the menus
		GameObject hud = Scenes.UI("PlayPanel", null);
		script.HealthBar = Scenes.UI("HealthBar", hud);
		script.HealthBar.GetComponent<RectTransform>().sizeDelta = new Vector2(57f, 11.9f);
		script.ProximityText = Scenes.UI("ProximityText", hud).GetComponent<Text>();
		GameObject instructions = Scenes.UI("InstructionsPanel", hud);
		Scenes.UI("InstructionsText", instructions);
		instructions.SetActive(false);
		script.MainCanvas = Scenes.UI("MainCanvas", null);
		script.PauseMenuPanel = Scenes.UI("PauseMenuPanel", script.MainCanvas);
		script.EndGamePanel = Scenes.UI("EndGamePanel", script.MainCanvas);
		// Index order matters: 0 to 2 are the pause menu's Resume, Replay and Exit, and 3 and 4
		// are the end panel's Replay and Exit; the mission controller takes 3 and 1 as its two
		// replay buttons.
		script.MenuButtons = new[] {
			Scenes.UI("ResumeButton", script.PauseMenuPanel), Scenes.UI("ReplayButton", script.PauseMenuPanel),
			Scenes.UI("ExitButton", script.PauseMenuPanel), Scenes.UI("ReplayButton", script.EndGamePanel),
			Scenes.UI("ExitButton", script.EndGamePanel) };
		foreach (string t in new[] { "EndMenuTitle", "MissionCompleteText", "EnemiesDestroyedText", "TotalText" }) Scenes.UI(t, script.EndGamePanel);
		script.PauseMenuPanel.SetActive(false);
		script.EndGamePanel.SetActive(false);
		// Hiding MainCanvas also hides both panels from Find, since a child counts as active only
		// while its parent is.
		script.MainCanvas.SetActive(false);

		// the prefabs
		GameObject explosion = Prefab("Explosion");
		script.Explosion = explosion;
		GameObject hitEffect = Prefab("HitEffect", typeof(HitEffectScript));
		// Bullets are in weapon order, so index 0 is RFG1 and index 5 is SFG3; the array holds
		// each prefab's Rigidbody.
		script.FighterBullet = new[] { "RFG1", "RFG2", "RFG3", "SFG1", "SFG2", "SFG3" }.Select(w => {
			GameObject bullet = Prefab(w + "Bullet", typeof(Rigidbody), typeof(Light), typeof(FighterBulletScript));
			bullet.tag = "PauseTargetFighterBullet";
			bullet.GetComponent<FighterBulletScript>().HitEffect = hitEffect;
			return bullet.GetComponent<Rigidbody>();
		}).ToArray();
		// Gun counts by fighter index: F-201 has 2, F-202 and F-203 have 4, F-301 has 6 and F-302
		// has 8.
		int[] guns = { 2, 4, 4, 6, 8 };
		script.MainFighterAll = new[] { "F-201", "F-202", "F-203", "F-301", "F-302" }.Select((name, f) => {
			GameObject fighter = Prefab(name);
			GameObject body = Obj("Fighter", fighter, typeof(MeshRenderer), typeof(BoxCollider));
			body.tag = "FighterBody";
			body.GetComponent<BoxCollider>().size = new Vector3(8f, 3f, 10f);
			for (int g = 0; g < guns[f]; g++) {
				GameObject gun = Obj("Gun" + (g + 1), fighter);
				gun.tag = "MainFighterGun";
				// Even gun indexes go left and odd ones right, spreading outward by integer
				// division: g 0 and 1 sit at x -1 and 1, g 2 and 3 at -2 and 2, and g 7 at 4.
				gun.transform.localPosition = new Vector3((g % 2 == 0 ? -1 : 1) * (1f + g / 2), 0, 1f);
			}
			return fighter;
		}).ToArray();
		script.Missile = MissilePrefab(explosion);

		// the mission controller
		GameObject ms = Obj("Ms", null, typeof(MissionScript));
		var mission = ms.GetComponent<MissionScript>();
		// The object is named Ms because enemy ships look it up with GameObject.Find("Ms").
		script.Ms = ms;
		mission.MainCamera = camera;
		mission.Missile = script.Missile;
		mission.ThemeMusic = script.ThemeMusic;
		mission.ReplayButton = script.MenuButtons[3];
		mission.ReplayButton1 = script.MenuButtons[1];
		GameObject enemyBullet = Prefab("EnemyBullet", typeof(Rigidbody), typeof(EnemyBulletScript));
		enemyBullet.tag = "PauseTargetEnemyBullet";
		string[] kinds = { "Shuttle", "Fighter", "Light Cruiser", "Heavy Cruiser", "Battleship" };
		// Sizes pair with kinds by index: a Shuttle box is 6 units wide, a Battleship 100.
		float[] sizes = { 6f, 8f, 40f, 60f, 100f };
		mission.Enemy = kinds.Select((kind, i) => EnemyPrefab(kind, sizes[i], enemyBullet, explosion)).ToArray();
		mission.MotherShipPrefab = MotherShipPrefab();
		Scenes.Fill(mission, ms, null);
		Scenes.Fill(script, player, null);
	}

	/// <summary>
	/// Returns the missile's Rigidbody, the form both scripts are given; the afterburner child
	/// starts hidden, and the final explosion is a separate prefab.
	/// </summary>
	static Rigidbody MissilePrefab(GameObject explosion)
	{
		GameObject missile = Prefab("Missile", typeof(Rigidbody), typeof(MissileScript));
		missile.tag = "PauseTargetMissile";
		var script = missile.GetComponent<MissileScript>();
		script.Missile = missile.GetComponent<Rigidbody>();
		script.AfterBurner = Obj("AfterBurner", missile);
		script.AfterBurner.SetActive(false);
		script.Explosion = explosion;
		script.FinalExplosion = Prefab("FinalExplosion");
		return script.Missile;
	}

	// root holding the ship (with its mesh) and, beside it, the aim-assist box named for the radar
	static GameObject EnemyPrefab(string kind, float size, GameObject bullet, GameObject explosion)
	{
		GameObject root = Prefab(kind + " Group");
		// The ship is a child of the group root; EnemyFighterScript destroys that root, taking the
		// aim box with it.
		GameObject ship = Obj(kind + " Ship", root, typeof(Rigidbody), typeof(EnemyFighterScript));
		ship.tag = "PauseTargerEnemyShip";
		var script = ship.GetComponent<EnemyFighterScript>();
		script.EnemyBullet = bullet.GetComponent<Rigidbody>();
		script.Explosion = explosion;
		GameObject mesh = Obj(kind + " Mesh", ship, typeof(MeshFilter), typeof(MeshCollider));
		mesh.tag = "EnemyMesh";
		mesh.GetComponent<MeshFilter>().mesh = Box(Vector3.one * size);
		GameObject light = Obj("SearchLight", ship);
		GameObject box = Obj(kind, root, typeof(BoxCollider), typeof(EnemyAutoFireBoxFollowScript));
		box.tag = "Enemy";
		// The aim box edge is twice the ship size plus 20: 32 for a Shuttle (6) and 220 for a
		// Battleship (100).
		box.GetComponent<BoxCollider>().size = Vector3.one * (size * 2f + 20f);
		// The box is a sibling of the ship, not its child, so EnemyAutoFireBoxFollowScript copies
		// the ship's pose onto it each frame.
		box.GetComponent<EnemyAutoFireBoxFollowScript>().MainAstraObject = ship;
		box.GetComponent<EnemyAutoFireBoxFollowScript>().SearchLight = light;
		return root;
	}

	static GameObject MotherShipPrefab()
	{
		GameObject root = Prefab("MotherShip");
		root.tag = "MsParent";
		GameObject mesh = Obj("MotherShipMesh", root, typeof(MotherShipScript), typeof(CapsuleCollider), typeof(CapsuleCollider));
		mesh.tag = "MotherShipMesh";
		foreach (CapsuleCollider c in mesh.GetComponents<CapsuleCollider>()) { c.radius = 1f; c.height = 4f; c.direction = 2; }
		// This must follow the loop, which sets both radii to 1; it widens only the second
		// collider to 1.3.
		mesh.GetComponents<CapsuleCollider>()[1].radius = 1.3f;
		mesh.GetComponent<MotherShipScript>().Shield = Obj("Shield", mesh);
		GameObject hull = Obj("Hull", root, typeof(CapsuleCollider));
		hull.tag = "MotherShipCapsuleColliders";
		hull.GetComponent<CapsuleCollider>().radius = 0.9f;
		hull.GetComponent<CapsuleCollider>().height = 3.6f;
		hull.GetComponent<CapsuleCollider>().direction = 2;
		// Four generators sit 1.6 from the long axis, to the left, right, up and down, each 1.5
		// behind the centre.
		Vector3[] at = { new Vector3(-1.6f, 0, -1.5f), new Vector3(1.6f, 0, -1.5f), new Vector3(0, 1.6f, -1.5f), new Vector3(0, -1.6f, -1.5f) };
		for (int i = 0; i < 4; i++) {
			GameObject generator = Obj("Generator" + (i + 1), root, typeof(BoxCollider));
			generator.tag = "MotherShipGenerators";
			generator.transform.localPosition = at[i];
			generator.GetComponent<BoxCollider>().size = Vector3.one * 0.4f;
		}
		return root;
	}
}
