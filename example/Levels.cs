// The levels that the game loads by name, built in code as Unity would load its scenes; art is
// blank placeholders (materials, sounds and animation clips are names only).
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Each level name maps to a builder that only creates objects; every new GameObject adds
	/// itself to Player.objects from its constructor.
	/// </summary>
	public static void Register ()
	{
		Player.levels["MainMenu"] = MainMenu;
		Player.levels["SelectGame"] = SelectGame;
		for (int i = 1; i <= 3; i++) {
			// A fresh copy per pass: the lambdas would otherwise share the loop's i and all build
			// stage 4 once the loop ends, instead of GamePLay01 to GamePLay03 building stages 1 to
			// 3.
			int stage = i;
			Player.levels["GamePLay0" + stage] = () => GamePlay(stage);
		}
		Player.levels["GameEnd"] = GameEnd;
		Player.levels["Examples"] = Examples;
	}

	static void MainMenu ()
	{
		new GameObject("MainMenu").AddComponent<global::MainMenu>();
		new GameObject("MyGameManager") { tag = "MyGameManager" }.AddComponent<MyGameManager>();
	}

	static void SelectGame ()
	{
		new GameObject("SelectGame").AddComponent<global::SelectGame>();
		new GameObject("LockIcon02");
		new GameObject("LockIcon03");
	}

	static void GamePlay (int stage)
	{
		// Camera.main finds this camera by its MainCamera tag; with orthographic size 5 on the
		// 640-pixel-high screen, one pixel is 10/640 world units and the screen centre maps to x
		// 0, y 1.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0f, 1f, -10f);
		new GameObject("GamePlay").AddComponent<global::GamePlay>();
		GameObject keepers = new GameObject("Keepers");
		keepers.AddComponent<AudioSource>().clip = new AudioClip("keeper");
		// The keeper script is looked up by name in the game's assembly, KeeperControl01 to
		// KeeperControl03; a stage with no such class gives null there, and
		// Activator.CreateInstance then throws.
		keepers.AddComponent(typeof(global::GamePlay).Assembly.GetType("KeeperControl0" + stage));
		new GameObject("KeeperCaracter0" + stage).AddComponent<Animation>();
		new GameObject("Score_2").AddComponent<TextMesh>().text = "0";

		// The ball waits as a trigger held still until it is thrown.
		GameObject ball = GameObject.Prefab("ball");
		// The ball is a prefab, so AddComponent sends no Awake to these components; they wake only
		// in copies made by Instantiate.
		ball.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		ball.AddComponent<Collider>().isTrigger = true;
		ball.AddComponent<Animation>();
		ball.AddComponent<AudioSource>().clip = new AudioClip("ball");
		ballControl control = ball.AddComponent<ballControl>();
		control.forceObject = GameObject.Prefab("force");
		control.explosionEffect = GameObject.Prefab("explosion");
		control.ballIncrement = GameObject.Prefab("+1");

		GameObject thrower = new GameObject("touchControl");
		thrower.AddComponent<AudioSource>().clip = new AudioClip("throw");
		touchControl touch = thrower.AddComponent<touchControl>();
		touch.ball = new GameObject("holdBall").AddComponent<Rigidbody>();
		touch.ball2 = ball;
		touch.ballLeftText = new GameObject("BallLeft").AddComponent<TextMesh>();

		// After touchControl, so that its Start sets the ball count first. Cans stand left of x 25,
		// targets right of it.
		GameObject cans = new GameObject("Cans");
		for (int i = 0; i < 6; i++) {
			// i 0 to 3 give can00 to can03 at x 20, i 4 and 5 give target04 and target05 at x 30,
			// with y equal to i, so target04 stands at (30, 4, 0).
			GameObject can = new GameObject(i < 4 ? "can0" + i : "target0" + i);
			can.AddComponent<Renderer>().material = new Material(i < 4 ? "can" : "target");
			can.transform.parent = cans.transform;
			can.transform.position = new Vector3(i < 4 ? 20f : 30f, i, 0f);
		}
		// Cans is in the level, so Awake is sent inside this AddComponent, when the six children
		// already exist but the two materials set below do not yet.
		ExplosiveCanRenamer renamer = cans.AddComponent<ExplosiveCanRenamer>();
		renamer.explosiveMaterial = new Material("explosive");
		renamer.extraBallMaterial = new Material("extra");

		GameObject buttons = new GameObject("Buttons");
		buttons.AddComponent<pauseControl>();
		foreach (string name in new[] { "ButtonPouse", "ButtonHome", "ButtonResume" }) {
			GameObject button = new GameObject(name);
			button.transform.parent = buttons.transform;
			button.SetActive(name == "ButtonPouse");
		}
	}

	static void GameEnd ()
	{
		new GameObject("GameEnd").AddComponent<global::GameEnd>();
		for (int i = 1; i <= 3; i++) new GameObject("Label_ScoreBoard" + i).AddComponent<UILabel>();
	}

	// NGUI's example scripts: an inventory, a viewport camera and a bullet.
	static void Examples ()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0f, 0f, -10f);
		InvDatabase database = new GameObject("ItemDatabase").AddComponent<InvDatabase>();
		database.items.Add(new InvBaseItem { id = 1, name = "Sword", slot = InvBaseItem.Slot.Weapon, maxItemLevel = 10, attachment = GameObject.Prefab("SwordModel") });
		database.items.Add(new InvBaseItem { id = 2, name = "Shield", slot = InvBaseItem.Slot.Shield, maxItemLevel = 5, attachment = GameObject.Prefab("ShieldModel") });
		database.items.Add(new InvBaseItem { id = 3, name = "Axe", slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 20, attachment = GameObject.Prefab("AxeModel") });

		GameObject character = new GameObject("Character");
		InvEquipment equipment = character.AddComponent<InvEquipment>();
		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Shield }) {
			GameObject point = new GameObject(slot + "Point");
			point.transform.parent = character.transform;
			// (int)slot puts the weapon point at x 1 and the shield point at x 2;
			// InvEquipment.Replace finds these points among its children by type name and matches
			// their slot.
			point.transform.position = new Vector3((int)slot, 1f, 0f);
			point.AddComponent<InvAttachmentPoint>().slot = slot;
		}
		// No database item has id 99, so InvDatabase.FindByID gives null for it.
		character.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
		new GameObject("RandomItemButton").AddComponent<EquipRandomItem>().equipment = equipment;

		UIEquipmentSlot weaponSlot = new GameObject("WeaponSlot").AddComponent<UIEquipmentSlot>();
		weaponSlot.equipment = equipment;
		weaponSlot.slot = InvBaseItem.Slot.Weapon;
		weaponSlot.label = weaponSlot.gameObject.AddComponent<UILabel>();
		UIStorageSlot bagSlot = new GameObject("BagSlot").AddComponent<UIStorageSlot>();
		bagSlot.storage = bagSlot.gameObject.AddComponent<UIItemStorage>();
		// Index 2 is the Axe, whose id 3 this item carries; a new item is Plain at level 1, so the
		// storage shows it as "Plain Axe (level 1)".
		bagSlot.storage.items.Add(new InvGameItem(3, database.items[2]));
		bagSlot.label = bagSlot.gameObject.AddComponent<UILabel>();

		GameObject viewport = new GameObject("ViewportCamera");
		viewport.AddComponent<Camera>();
		UIViewport anchored = viewport.AddComponent<UIViewport>();
		anchored.topLeft = new GameObject("TopLeft").transform;
		anchored.topLeft.position = new Vector3(-2f, 1f, 0f);
		anchored.bottomRight = new GameObject("BottomRight").transform;
		// Through the main camera above (1/64 world unit per pixel, centred on 480, 320), these
		// corners sit at screen (352, 384) and (608, 256).
		anchored.bottomRight.position = new Vector3(2f, -1f, 0f);
		new GameObject("Bullet").AddComponent<bullet>();
	}
}
