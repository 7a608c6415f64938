/*
 * Builds every scene in code when SceneManager loads it by name: Register pairs the three names
 * with builder methods, and each builder makes GameObjects, adds the game's components and fills
 * their public fields, directly or by reflection through Set. MainScene first builds the shared
 * burst, sparks and debris prefabs into static fields, because Enemy, Dummy, Shield and Shot copy
 * those fields into the scripts they wire. Objects passed to Engine.Prefab are only cloned at run
 * time, while the rest are live scene objects. Waves turns the waveSides table into sixteen wave
 * prefabs with four spawners each, and small helpers such as Make, Panel, Body and Clip do the
 * repeated wiring.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part: builds the scenes that the game loads (title, main, credit) from the game's own
/// classes, each exposed field wired to an object of the kind its name and use imply. No art, no rules.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Panel puts every UI object on this layer, and Program.Print lists active objects on it that
	/// carry no Text as panels.
	/// </summary>
	public const int uiLayer = 5;

	public static void Register()
	{
		// Each name must match the string given to SceneManager.LoadScene, as "title" in
		// Program.Main.
		SceneManager.Register("title", TitleScene);
		SceneManager.Register("main", MainScene);
		SceneManager.Register("credit", CreditScene);
	}

	public static void TitleScene()
	{
		GameObject canvas = Panel("canvas", null);
		Add<TitleManager0>(Panel("title", canvas));
		GameObject logo = Panel("logo", canvas);
		Add<title_voice>(logo);
		Add<AudioSource>(logo);
		// The logo's clip lasts 1.5 seconds and does not loop, so in the Animator stub it sends
		// Voice at 0.5 s and del at 1.5 s once each time the logo is shown.
		Clips(logo, Clip("logo", 1.5f, false, 0.5f, "Voice", 1.5f, "del"));
		Exit(canvas);
		// The camera stands 10 up and 10 back from the origin and is tagged MainCamera.
		Add<screen>(Make("camera", null, 0, 10, -10, "MainCamera"));
	}

	public static void CreditScene()
	{
		GameObject canvas = Panel("canvas", null);
		Add<Text>(Panel("credits", canvas)).text = "credits";
		GameObject back = Panel("back", canvas);
		Add<backbutton>(back);
		Add<reset>(back);
	}

	/// <summary>
	/// Set at the start of MainScene; Enemy, Dummy, Shield, Shot and Debris read them, so they must
	/// be assigned before any of those helpers runs.
	/// </summary>
	static GameObject burst, sparks, head, body;

	/// <summary>The walker prefabs that the wave spawners pick from: enemy, enemy_s, dammy, enemy2, enemy3, enemy4, shield.</summary>
	public static GameObject[] enemies;

	public static void MainScene()
	{
		burst = Burst();
		sparks = Sparks();
		head = Debris<sayonara>("atama");
		body = Debris<sayonara2>("doutai");
		GameObject canvas = Panel("canvas", null);
		TitleManager title = Add<TitleManager>(Panel("title panel", canvas));
		GameObject root = Make("game", null);
		title.main = Add<mainGame>(root);
		// The root is hidden, so nothing under it starts or updates in the engine loop until
		// mainGame.Open activates it.
		root.SetActive(false);

		GameObject axis = Make("camera axis", root);
		Add<cameraAxis>(axis);
		GameObject camera = Make("camera", axis, 0, 10, -10, "MainCamera");
		Add<camera_s>(camera);
		Add<screen>(camera);

		// A 1-high box centred half a unit down puts the ground's top at y 0, where the player, 1
		// high at y 0.5, rests.
		Box(Make("ground", root, 0, 0, 0, "jimen"), 32, 1, 32).center = new Vector3(0, -0.5f, 0);
		// Four 4-high walls at x and z of plus or minus 16 close off the edges of the 32 by 32
		// ground.
		Box(Make("deadzone west", root, -16, 1, 0, "deadzone"), 1, 4, 32);
		Box(Make("deadzone east", root, 16, 1, 0, "deadzone"), 1, 4, 32);
		Box(Make("deadzone north", root, 0, 1, 16, "deadzone"), 32, 4, 1);
		Box(Make("deadzone south", root, 0, 1, -16, "deadzone"), 32, 4, 1);

		GameObject ui = Panel("ui", root);
		GameObject controls = Panel("controls", ui);
		GameObject jumpButton = Panel("jump button", controls);
		GameObject hero = Body(Make("player", root, 0, 0.5f, 0, "player"), 1, 1, 1, true);
		// A turn of -90 about y points the player's forward along -x.
		hero.transform.rotation = Quaternion.Euler(0, -90, 0);
		player p = Add<player>(hero);
		Add<AudioSource>(hero);
		Add<AudioSource>(hero);
		// The fire point is one unit ahead in the player's own space; with the -90 turn it lands
		// at world (-1, 0.5, 0).
		p.fire = Make("fire", hero, 0, 0, 1).transform;
		Dead(hero, out p.dead, out p.dead2);
		p.tama = Shot();
		p.bp = burst;
		p.hibana = sparks;
		p.atama = head;
		p.doutai = body;
		p.touch1 = Panel("touch1", controls);
		p.touch2 = Panel("touch2", controls);
		p.touch3 = Panel("touch3", controls);
		p.touch4 = Panel("touch4", controls);
		p.jump00 = Panel("jump00", jumpButton);
		// jump01 and jump02 start hidden and are the same objects later handed to score, so both
		// scripts see one state.
		p.jump01 = Panel("jump01", jumpButton, false);
		p.jump02 = Panel("jump02", jumpButton, false);

		GameObject over = Panel("over", ui);
		GameObject pauseMenu = Panel("pause menu", ui, false);
		GameObject tutorial = Panel("tutorial", ui, false);
		GameObject warningPanel = Panel("warning", ui, false);
		GameObject dummies = Make("tutorial dummies", root);
		dummies.SetActive(false);
		// Four tutorial dummies sit 4 units from the centre on each axis, under a parent that
		// starts inactive.
		Dummy(dummies, -4, 0);
		Dummy(dummies, 0, 4);
		Dummy(dummies, 4, 0);
		Dummy(dummies, 0, -4);

		score s = Add<score>(Make("score", root));
		s.scoreText = Label("score text", ui);
		s.zankiText = Label("continues text", ui);
		s.highscoreText = Label("high score text", ui);
		s.Over = over;
		// The over panel stays active while its four children start hidden.
		s.g_Over = Panel("game over", over, false);
		s.reborn = Panel("reborn", over, false);
		s.katon = Panel("continue", over, false);
		s.cover = Panel("cover", over, false);
		s.warning = warningPanel;
		s.jump01 = p.jump01;
		s.jump02 = p.jump02;
		s.jump_bt = jumpButton;
		s.tutorial = tutorial;
		s.desto = Panel("shoot hint", tutorial);
		s.zakodammy = dummies;
		s.player_r = hero;
		s.foot_r = Make("foot", hero, 0, -0.5f, 0);
		s.sousapanel = controls;

		reset r = Add<reset>(Make("reset", root));
		r.sousa = controls;
		r.pause_menu = pauseMenu;
		r.gameover_menu = over;
		Add<UnityAds>(Make("ads", root));
		Exit(ui);

		// hontai points back at the warning panel itself.
		Add<warning>(warningPanel).hontai = warningPanel;
		// The clip loops every second, so while the panel is active Count is sent at 0.5 s and Del
		// at 1 s of each pass.
		Clips(warningPanel, Clip("warning", 1, true, 0.5f, "Count", 1, "Del"));
		GameObject sizeObject = Panel("size", warningPanel);
		Add<size>(sizeObject).hontai = warningPanel;
		Add<AudioSource>(sizeObject);
		// Only the first clip starts by itself in the Animator stub; warning_size2 and its Del at
		// 0.5 s run only after SetTrigger("warning_size2").
		Clips(sizeObject, Clip("warning_size1", 0.5f, false), Clip("warning_size2", 0.5f, false, 0.5f, "Del"));

		wave w = Add<wave>(Make("wave", root));
		w.trans = Make("wave point", root).transform;
		w.mainGame = root;
		Waves(w);

		// One train prefab serves all four trans_train spawners.
		GameObject train = Train();
		// Place puts each spawner 11 units out on its side and turns it toward the centre with
		// TowardCentre.
		Place(Add<trans_train>(Make("train west", root)), -11, 0.5f, 0).enemy = train;
		Place(Add<trans_train>(Make("train north", root)), 0, 0.5f, 11).enemy = train;
		Place(Add<trans_train>(Make("train east", root)), 11, 0.5f, 0).enemy = train;
		Place(Add<trans_train>(Make("train south", root)), 0, 0.5f, -11).enemy = train;
	}

	/// <summary>Wave n's spawners, west, north, east and south: a spawner kind and the enemies it picks from.</summary>
	static readonly string[][] waveSides =
	{
		new[] { "trans:e", "trans:e", "trans_0", "trans_0" },
		new[] { "trans:e", "trans:es", "trans_75:e", "trans_0" },
		new[] { "trans:es", "trans:e", "trans_75:ed", "trans_50:e" },
		new[] { "trans:esd", "trans:e2", "trans_75:es", "trans_50:d" },
		new[] { "trans:es2", "trans_75:e3", "trans:ed", "trans_50:s" },
		new[] { "trans:e2", "trans_75:es3", "trans_50:e", "trans:esh" },
		new[] { "trans:esd", "trans_75:23", "trans_25:4", "trans:eh" },
		new[] { "trans_75:e2", "trans:es3", "trans_50:dh", "trans_25:4" },
		new[] { "trans:e23", "trans_75:esh", "trans:ed", "trans_10:4" },
		new[] { "trans:e2h", "trans:es3", "trans_50:4", "trans_75:ed" },
		new[] { "trans:e23", "trans_75:sdh", "trans:e", "trans_25:4" },
		new[] { "trans:es3", "trans:e2h", "trans_75:d4", "trans_50:e" },
		new[] { "trans:e23h", "trans:es", "trans_75:e3", "trans_25:4" },
		new[] { "trans:es2", "trans:e3h", "trans_50:d4", "trans_75:e" },
		new[] { "trans:e23", "trans:esh", "trans_75:e4", "trans_10:4" },
		new[] { "trans:e2h", "trans:e3d", "trans:es4", "trans_50:e" },
	};

	static void Waves(wave w)
	{
		// The order here is the order of the letters "esd234h" that the table uses: e enemy, s
		// enemy_s, d dammy, 2 enemy2, 3 enemy3, 4 enemy4, h shield. The same array is kept in the
		// public enemies field.
		GameObject[] kinds = enemies = new[] { Enemy<enemy>("enemy", "enemy"), Enemy<enemy_s>("enemy_s", "enemy"), Enemy<dammy>("dammy", "Untagged"),
			Enemy<enemy2>("enemy2", "enemy3"), Enemy<enemy3>("enemy3", "enemy4"), Enemy<enemy4>("enemy4", "enemy5"), Shield() };
		GameObject[] prefabs = new GameObject[waveSides.Length];
		for (int n = 0; n < waveSides.Length; n++)
		{
			// Marking the root a prefab also keeps its spawner children out of the scene, because
			// inScene checks the root of the hierarchy.
			prefabs[n] = Engine.Prefab(Make("wave" + n, null));
			Add<wave_del>(prefabs[n]);
			for (int side = 0; side < 4; side++)
			{
				// A spec such as "trans_75:ed" splits into the spawner kind "trans_75" and the
				// letters "ed"; "trans_0" has no letters.
				string[] spec = waveSides[n][side].Split(':');
				// Side 0 is west at x -12, 1 north at z 12, 2 east at x 12 and 3 south at z -12,
				// all at height 0.5.
				GameObject spawner = Make(spec[0], prefabs[n], side == 0 ? -12 : side == 2 ? 12 : 0, 0.5f, side == 1 ? 12 : side == 3 ? -12 : 0);
				// The turns are 90, 180, 270 and 360 degrees, so west faces +x, north -z, east -x
				// and south +z: each faces the centre, as TowardCentre does for the trains.
				spawner.transform.rotation = Quaternion.Euler(0, 90 + side * 90, 0);
				// Each letter picks a prefab by its place in "esd234h", so "ed" gives enemy and
				// dammy; a spec without letters gives null, and a letter missing from that string
				// gives index -1 and an out-of-range exception.
				GameObject[] enemies = spec.Length > 1 ? spec[1].Select(c => kinds["esd234h".IndexOf(c)]).ToArray() : null;
				switch (spec[0])
				{
					case "trans": Add<trans>(spawner).enemy = enemies; break;
					case "trans_75": Add<trans_75>(spawner).enemy = enemies; break;
					case "trans_50": Add<trans_50>(spawner).enemy = enemies; break;
					case "trans_25": Add<trans_25>(spawner).enemy = enemies; break;
					case "trans_10": Add<trans_10>(spawner).enemy = enemies; break;
					// Every kind not listed above, trans_0 included, gets a trans_0 with no enemy
					// list.
					default: Add<trans_0>(spawner); break;
				}
			}
		}
		// Rows map to wave0 through wave15 in table order, so the table needs exactly these
		// sixteen rows.
		w.wave0 = prefabs[0]; w.wave1 = prefabs[1]; w.wave2 = prefabs[2]; w.wave3 = prefabs[3];
		w.wave4 = prefabs[4]; w.wave5 = prefabs[5]; w.wave6 = prefabs[6]; w.wave7 = prefabs[7];
		w.wave8 = prefabs[8]; w.wave9 = prefabs[9]; w.wave10 = prefabs[10]; w.wave11 = prefabs[11];
		w.wave12 = prefabs[12]; w.wave13 = prefabs[13]; w.wave14 = prefabs[14]; w.wave15 = prefabs[15];
	}

	/// <summary>A walker: its script, a box, a rigidbody without gravity, dead points and its debris.</summary>
	static GameObject Enemy<T>(string name, string tag) where T : MonoBehaviour
	{
		// Walkers are 1-unit bodies without gravity, made prefabs to be cloned by the spawners.
		GameObject o = Engine.Prefab(Body(Make(name, null, 0, 0, 0, tag), 1, 1, 1, false));
		T script = Add<T>(o);
		Transform dead, dead2;
		Dead(o, out dead, out dead2);
		// All four ray points sit half a unit ahead of the centre.
		foreach (string point in new[] { "raypoint", "raypoint2", "raypoint3", "raypoint4" })
			Set(script, point, Make(point, o, 0, 0, 0.5f).transform);
		// Set skips any of these names that the walker's type lacks, so one list serves every
		// kind.
		Set(script, "dead", dead);
		Set(script, "dead2", dead2);
		Set(script, "bp", burst);
		Set(script, "hibana", sparks);
		Set(script, "atama", head);
		Set(script, "doutai", body);
		return o;
	}

	static void Dummy(GameObject dummies, float x, float z)
	{
		// Unlike the walkers, dummies are live scene objects rather than prefabs.
		GameObject o = Body(Make("enemy_dammy", dummies, x, 0.5f, z), 1, 1, 1, false);
		enemy_dammy d = Add<enemy_dammy>(o);
		Dead(o, out d.dead, out d.dead2);
		d.bp = burst;
		d.hibana = sparks;
		d.atama = head;
		d.doutai = body;
	}

	/// <summary>A shield on its carrier: one object that ch_move walks in and sld guards with three rays.</summary>
	static GameObject Shield()
	{
		// The shield is tagged "sld", and its ch_move is added to the same object and stored in
		// the shield's field.
		GameObject o = Engine.Prefab(Body(Make("shield", null, 0, 0, 0, "sld"), 1, 1, 1, false));
		sld shield = Add<sld>(o);
		shield.ch_move = Add<ch_move>(o);
		// The two ray points sit 0.4 to the left and right.
		shield.raypoint1 = Make("raypoint1", o, -0.4f, 0, 0).transform;
		shield.raypoint2 = Make("raypoint2", o, 0.4f, 0, 0).transform;
		shield.bp = burst;
		shield.hibana = sparks;
		return o;
	}

	static GameObject Train()
	{
		// The train is a 2 by 1 by 2 body without gravity, tagged "enemy2".
		GameObject o = Engine.Prefab(Body(Make("train", null, 0, 0, 0, "enemy2"), 2, 1, 2, false));
		Add<ch_move>(o);
		Add<train_shake>(o);
		// The clip loops every second and sends sindou half a second into each pass.
		Clips(o, Clip("train", 1, true, 0.5f, "sindou"));
		return o;
	}

	static GameObject Shot()
	{
		GameObject o = Engine.Prefab(Body(Make("tama", null, 0, 0, 0, "tama"), 0.3f, 0.3f, 0.3f, false));
		tama_c shot = Add<tama_c>(o);
		shot.hibana = sparks;
		// The spray piece does not fall and is retagged "tama3" after it is made.
		GameObject spray = Engine.Prefab(Piece("choudan", false));
		Add<choudan>(spray);
		spray.tag = "tama3";
		shot.choudan = spray;
		GameObject back = Engine.Prefab(Body(Make("tama_r", null, 0, 0, 0, "tama3"), 0.3f, 0.3f, 0.3f, false));
		// The return shot's collider starts disabled.
		back.GetComponent<BoxCollider>().enabled = false;
		// The return shot gets the same sparks prefab as the shot.
		Add<tama_r_c>(back).hibana = shot.hibana;
		shot.tama_r = back;
		return o;
	}

	/// <summary>The burst of a death: debris pieces thrown from six points.</summary>
	static GameObject Burst()
	{
		GameObject o = Engine.Prefab(Make("bakuhatsu", null));
		bakuhatsu b = Add<bakuhatsu>(o);
		// Five points at height 0.3 (the centre and 0.3 to each side) and one at 0.6 mark where
		// the pieces start.
		b.b_1 = Make("b_1", o, 0, 0.3f, 0).transform;
		b.b_2 = Make("b_2", o, 0.3f, 0.3f, 0).transform;
		b.b_3 = Make("b_3", o, -0.3f, 0.3f, 0).transform;
		b.b_4 = Make("b_4", o, 0, 0.3f, 0.3f).transform;
		b.b_5 = Make("b_5", o, 0, 0.3f, -0.3f).transform;
		b.b_6 = Make("b_6", o, 0, 0.6f, 0).transform;
		// Only the baku piece falls with gravity; Prefab only sets a flag, so calling it after the
		// script is added is fine.
		b.baku = Engine.Prefab(Add<baku>(Piece("baku", true)).gameObject);
		b.baku2 = Engine.Prefab(Add<baku2>(Piece("baku2", false)).gameObject);
		b.baku3 = Engine.Prefab(Add<baku3>(Piece("baku3", false)).gameObject);
		b.baku4 = Engine.Prefab(Add<hibana_b>(Piece("hibana_b", false)).gameObject);
		b.baku5 = Engine.Prefab(Add<hibana_b2>(Piece("hibana_b2", false)).gameObject);
		return o;
	}

	static GameObject Sparks()
	{
		GameObject o = Engine.Prefab(Make("hibana", null));
		hibana h = Add<hibana>(o);
		// The sparks have one spawn point at their origin.
		h.b_1 = Make("b_1", o).transform;
		h.baku = Engine.Prefab(Add<hi>(Piece("hi", true)).gameObject);
		h.baku2 = Engine.Prefab(Add<hibana_b>(Piece("hibana_b", false)).gameObject);
		h.baku3 = Engine.Prefab(Add<hibana_b2>(Piece("hibana_b2", false)).gameObject);
		return o;
	}

	/// <summary>Head or body debris that falls, then explodes into a bom.</summary>
	static GameObject Debris<T>(string name) where T : MonoBehaviour
	{
		GameObject o = Engine.Prefab(Piece(name, true));
		// The bom is a 2-unit box tagged "bom" whose clip sends kill half a second after it
		// starts.
		GameObject bom = Engine.Prefab(Box(Make("bom", null, 0, 0, 0, "bom"), 2, 2, 2).gameObject);
		Add<Renderer>(bom);
		Add<bom>(bom);
		Clips(bom, Clip("bom", 0.5f, false, 0.5f, "kill"));
		// The debris script's bp field is set by name to the bom prefab it explodes into.
		Set(Add<T>(o), "bp", bom);
		return o;
	}

	/// <summary>A small piece with a renderer; a falling one also has a box and a rigidbody.</summary>
	static GameObject Piece(string name, bool falls)
	{
		GameObject o = Make(name, null);
		Add<Renderer>(o);
		if (falls)
			Body(o, 0.3f, 0.3f, 0.3f, true);
		else
			Add<Rigidbody>(o).useGravity = false;
		return o;
	}

	static void Exit(GameObject parent)
	{
		GameObject exit = Make("exit", parent);
		// The end dialog is a sibling of the exit object under the same parent and starts active.
		Add<EndApplication>(exit).endDialog = Panel("end dialog", parent);
	}

	static void Dead(GameObject o, out Transform dead, out Transform dead2)
	{
		// The two dead points sit half a unit and one unit above the object's origin.
		dead = Make("dead", o, 0, 0.5f, 0).transform;
		dead2 = Make("dead2", o, 0, 1, 0).transform;
	}

	static GameObject Body(GameObject o, float x, float y, float z, bool gravity)
	{
		Box(o, x, y, z);
		Add<Rigidbody>(o).useGravity = gravity;
		Add<Renderer>(o);
		return o;
	}

	static BoxCollider Box(GameObject o, float x, float y, float z)
	{
		BoxCollider box = Add<BoxCollider>(o);
		box.size = new Vector3(x, y, z);
		return box;
	}

	static Text Label(string name, GameObject parent)
	{
		return Add<Text>(Panel(name, parent));
	}

	static GameObject Panel(string name, GameObject parent, bool active = true)
	{
		GameObject o = Make(name, parent);
		// Every panel goes on the UI layer that Program.Print uses to tell panels apart.
		o.layer = uiLayer;
		o.SetActive(active);
		return o;
	}

	static GameObject Make(string name, GameObject parent, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		// The new object joins the engine's object list as soon as it is constructed.
		GameObject o = new GameObject(name) { tag = tag };
		if (parent != null)
			o.transform.SetParent(parent.transform);
		// Parenting first makes x, y and z local to the parent; if the position were set first,
		// SetParent would keep the world place instead.
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	static T Place<T>(T component, float x, float y, float z) where T : Component
	{
		// The position is world space, and the turn follows from the same x and z.
		component.transform.position = new Vector3(x, y, z);
		component.transform.rotation = TowardCentre(x, z);
		return component;
	}

	/// <summary>The turn that faces a point on one of the four sides toward the crossroads.</summary>
	public static Quaternion TowardCentre(float x, float z)
	{
		// x below 0 gives 90, x above 0 gives -90, otherwise z above 0 gives 180 and anything else
		// 0; so (0, 11) gives 180 and faces -z, and the centre itself gives 0.
		return Quaternion.Euler(0, x < 0 ? 90 : x > 0 ? -90 : z > 0 ? 180 : 0, 0);
	}

	static T Add<T>(GameObject o) where T : Component
	{
		return o.AddComponent<T>();
	}

	/// <summary>Sets a public field by name where the script has it: the walkers share their field names.</summary>
	static void Set(MonoBehaviour script, string field, object value)
	{
		// GetField finds only public instance fields; a missing one is ignored, and a value of the
		// wrong type makes SetValue throw.
		System.Reflection.FieldInfo info = script.GetType().GetField(field);
		if (info != null)
			info.SetValue(script, value);
	}

	static void Clips(GameObject o, params AnimationClip[] clips)
	{
		// The Animator stub plays the first clip in this list by itself; later clips wait for a
		// trigger.
		Add<Animator>(o).clips.AddRange(clips);
	}

	/// <summary>A clip of the given length; the rest are pairs of event time and method name.</summary>
	static AnimationClip Clip(string name, float length, bool loop, params object[] events)
	{
		AnimationClip clip = new AnimationClip { name = name, length = length, isLooping = loop };
		// Arguments are read in pairs, so a trailing time without a name is dropped;
		// Convert.ToSingle lets times be ints, and Clip("warning", 1, true, 0.5f, "Count", 1,
		// "Del") gives Count at 0.5 and Del at 1.
		for (int i = 0; i + 1 < events.Length; i += 2)
			clip.AddEvent(new AnimationEvent { time = System.Convert.ToSingle(events[i]), functionName = (string)events[i + 1] });
		return clip;
	}
}
