// Host example: plays the engine's part, since the engine and its scene files are not here. It
// registers the scenes that the scripts load, each built from blank placeholder objects that are
// named, tagged and wired as the scripts look them up, then runs the frame loop on typed commands.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host {
	// The glider's start height: above every level's rings and end height.
	const float Top = 260;

	/// <summary>
	/// Boots once, then prints Run's reply for each line read, stopping at end of input or at a
	/// line that reads quit once trimmed; a blank line prints an empty reply.
	/// </summary>
	public static void Main() {
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			Console.WriteLine(Run(line));
	}

	/// <summary>
	/// Reset comes first so that calling Boot again starts from an empty world. The build indexes
	/// given to AddScene are what LoadLevelAsync(int) turns back into scene names, so index 0 must
	/// stay HMui.
	/// </summary>
	public static void Boot() {
		Engine.Reset();
		Engine.AddScene("HMui", 0, MainMenu);
		Engine.AddScene("Change", 1, LevelSelect);
		Engine.AddScene("Loading", 2, Loading);
		Engine.AddScene("Help", 3, Help);
		Engine.AddScene("Set", 4, Settings);
		Engine.AddScene("HuaXiang", 5, Level);
		Engine.AddResource("housead", new GameObject("housead"));
		Application.LoadLevelAsync(0);
		// Frame(0) applies the pending load of scene 0 at its end without moving time. The second
		// Frame runs Start and the first Update of the menu scripts, which leaves Time.time at
		// 1/60.
		Engine.Frame(0);
		Engine.Frame(1 / 60f);
	}

	public static string Run(string line) {
		// Empty entries are dropped, so repeated spaces do no harm. name rejoins every word after
		// the command with single spaces, so it works for object names that contain a space.
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return "";
		string name = string.Join(" ", words.Skip(1));
		float x, y;
		KeyCode key;
		switch (words[0]) {
			case "step":
				int frames = 1;
				if (words.Length > 1 && !int.TryParse(words[1], out frames))
					return "not a frame count: " + words[1];
				for (int i = 0; i < frames; i++)
					Engine.Frame(1 / 60f);
				return "scene " + Engine.scene + ", time " + Number(Time.time);
			case "press":
				tk2dButton button = Find<tk2dButton>(name);
				if (button == null)
					return "no button on an active object named " + name;
				button.Press();
				return "pressed " + name;
			case "slide":
				// The last word is the value and the words between are the name: slide Music 0.5
				// looks up Music. With only one word after slide, the name is empty and nothing is
				// found.
				name = string.Join(" ", words.Skip(1).Take(words.Length - 2));
				tk2dUIScrollbar bar = Find<tk2dUIScrollbar>(name);
				if (bar == null)
					return "no scrollbar on an active object named " + name;
				if (!Parse(words.Last(), out x))
					return "not a value: " + words.Last();
				bar.Value = Math.Clamp(x, 0, 1);
				return name + " at " + Number(bar.Value);
			case "tilt":
				if (words.Length != 3 || !Parse(words[1], out x) || !Parse(words[2], out y))
					return "tilt takes two numbers";
				Input.acceleration = new Vector3(x, y, 0);
				return "tilt " + Number(x) + " " + Number(y);
			case "key":
			case "keyup":
				// Enum.TryParse is case-sensitive here and also accepts numbers, which IsDefined
				// then rejects: q fails the parse, and 5 fails IsDefined because KeyCode holds
				// only Q and E.
				if (words.Length != 2 || !Enum.TryParse(words[1], out key) || !Enum.IsDefined(typeof(KeyCode), key))
					return "no key " + name + " (Q or E)";
				// key adds the key to the held set and keyup removes it, so a key stays held
				// across any number of steps.
				Input.SetKey(key, words[0] == "key");
				return words[0] + " " + key;
			case "show":
				return Show();
			default:
				return "unknown command: " + words[0];
		}
	}

	/// <summary>
	/// The first active object with that name wins; null comes back when there is no such object or
	/// it has no T.
	/// </summary>
	static T Find<T>(string name) where T : Component {
		GameObject o = GameObject.Find(name);
		return o == null ? null : o.GetComponent<T>();
	}

	static bool Parse(string text, out float value) {
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static string Number(float value) {
		return value.ToString("0.##", CultureInfo.InvariantCulture);
	}

	static string Show() {
		StringBuilder s = new StringBuilder("scene " + Engine.scene + ", time " + Number(Time.time) + ", timeScale " + Number(Time.timeScale));
		// Only active objects are listed, in the order they were created.
		foreach (GameObject o in Engine.Active()) {
			s.Append("\n  " + o.name + " " + o.transform.position);
			string rotation = o.transform.rotation.eulerAngles.ToString(), scale = o.transform.localScale.ToString();
			// Rotation and scale are compared after rounding to one decimal, so a rotation of
			// (0.04, 0, 0) counts as none and is left out.
			if (rotation != Vector3.zero.ToString())
				s.Append(" rotation " + rotation);
			if (scale != new Vector3(1, 1, 1).ToString())
				s.Append(" scale " + scale);
			EasyFontTextMesh text = o.GetComponent<EasyFontTextMesh>();
			tk2dTextMesh text2 = o.GetComponent<tk2dTextMesh>();
			tk2dUIProgressBar bar = o.GetComponent<tk2dUIProgressBar>();
			tk2dUIScrollbar scrollbar = o.GetComponent<tk2dUIScrollbar>();
			if (text != null)
				s.Append(" text " + text.Text);
			if (text2 != null)
				s.Append(" text " + text2.text);
			if (bar != null)
				s.Append(" bar " + Number(bar.Value));
			if (scrollbar != null)
				s.Append(" scrollbar " + Number(scrollbar.Value));
		}
		s.Append("\nsounds playing: " + string.Join(", ", AudioController.playing));
		s.Append("\nvolumes: " + string.Join(", ", AudioController.volumes.Select(v => v.Key + " " + Number(v.Value))));
		return s.ToString();
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject o = new GameObject(name);
		// The parent is set before localPosition because the parent setter does not keep the world
		// position, so x, y and z are offsets from the parent. The object joins the scene at once,
		// so the next Frame runs its scripts.
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3(x, y, z);
		return o;
	}

	// Tagged with its name, which is how Menu and Cbut tell their buttons apart.
	static tk2dButton Button(string name, GameObject parent = null, float x = 0, float y = 0) {
		GameObject o = Obj(name, parent, x, y);
		o.tag = name;
		return o.AddComponent<tk2dButton>();
	}

	static void MainMenu() {
		GameObject music = Obj("audio");
		music.tag = "audio";
		music.AddComponent<AllMusic>();
		Obj("Audio").AddComponent<Audio>().audio = Engine.Prefab(music);
		string[] names = { "Play", "Help", "Set", "More" };
		for (int i = 0; i < names.Length; i++) {
			tk2dButton button = Button(names[i], null, 0, 1.5f - i);
			button.gameObject.AddComponent<Menu>().btn = button;
		}
	}

	static void Help() {
		tk2dButton button = Button("Back", null, 0, -3);
		button.gameObject.AddComponent<Back>().btn = button;
	}

	static void Settings() {
		GameObject music = Obj("Music", null, 0, 1);
		music.AddComponent<setm>().bar = music.AddComponent<tk2dUIScrollbar>();
		GameObject sound = Obj("Sound", null, 0, -1);
		sound.AddComponent<setS>().bar = sound.AddComponent<tk2dUIScrollbar>();
		tk2dButton button = Button("Back", null, 0, -3);
		button.gameObject.AddComponent<back1>().btn = button;
	}

	// Five pages of four levels on the strip gan; "left" pages forward, "right" back.
	static void LevelSelect() {
		GameObject yidong = Obj("yidong", null, 0, 0, 9), gan = Obj("gan", null, 0, 0, 9);
		GameObject pages = Obj("pages", null, MyTool.pages[0], -1.56f, 8.9f);
		GameObject[] covers = new GameObject[20];
		tk2dButton[] buttons = new tk2dButton[22];
		buttons[20] = Button("left", null, 3, -3);
		buttons[21] = Button("right", null, -3, -3);
		for (int i = 0; i < 20; i++) {
			// x is the page (i/4) times 7.2, plus the slot (i%4) times 1.6, minus 2.4: button 0
			// sits at -2.4, button 3 at 2.4, button 4 at 4.8 and button 19 at 31.2.
			buttons[i] = Button("BasicButton" + i, gan, i / 4 * 7.2f + i % 4 * 1.6f - 2.4f);
			covers[i] = Obj("lock" + i, buttons[i].gameObject);
			GameObject leave = Obj("leave" + i, buttons[i].gameObject, 0, -0.8f);
			// Types leave0 to leave19 must exist in MyTool's assembly, each with a public field
			// jiangbei that takes a GameObject array, or this setup throws.
			Component trophies = leave.AddComponent(typeof(MyTool).Assembly.GetType("leave" + i));
			GameObject[] cups = { Obj("jiangbei0", leave, -0.4f), Obj("jiangbei1", leave), Obj("jiangbei2", leave, 0.4f) };
			trophies.GetType().GetField("jiangbei").SetValue(trophies, cups);
		}
		foreach (tk2dButton button in buttons) {
			Cbut c = button.gameObject.AddComponent<Cbut>();
			c.btn = button;
			c.yidong = yidong.transform;
			c.gan = gan.transform;
			c.pages = pages.transform;
		}
		Obj("Change").AddComponent<Change>().T_sdf = covers;
	}

	static void Loading() {
		Obj("Loding").AddComponent<Loding>();
		GameObject bar = Obj("bar", null, 0, -2);
		bar.AddComponent<Test01>().bar = bar.AddComponent<tk2dUIProgressBar>();
	}

	// A straight glide (no tilt) moves 10 forward for every 4.5 down.
	static GameObject Pickup<T>(float radius, float endHeight, float along) where T : Component {
		// y runs from Top at along 0 to endHeight at along 1, and z puts the point on the straight
		// glide. For example, endHeight 0 and along 0.5 give y 130 and z about 288.9.
		float y = Top - (Top - endHeight) * along;
		GameObject o = Obj(typeof(T).Name, null, 0, y, (Top - y) * 10 / 4.5f);
		o.AddComponent<T>();
		// The collider is a trigger, so a body touching it gets OnTriggerEnter rather than a
		// collision. The object returned is a prefab kept out of the scene, and only its copies
		// become live.
		Collider c = o.AddComponent<Collider>();
		c.radius = radius;
		c.isTrigger = true;
		return Engine.Prefab(o);
	}

	static void Level() {
		GameObject glider = Obj("glider", null, 0, Top, 0);
		glider.AddComponent<Rigidbody>();
		glider.AddComponent<Collider>().radius = 1;
		GameObject model = Obj("hero", glider);
		GameObject aaaa = Obj("aaaa", model);
		aaaa.AddComponent<Animator>().state = "Base Layer.ChanDou";
		aaaa.AddComponent<heroAnimal>();
		body b = glider.AddComponent<body>();
		b.hero = glider;
		b.manmodel = model.transform;
		b.huan = Pickup<huan>(2, 0, 0);
		b.xinxin = Pickup<xinxin>(1, 0, 0);

		GameObject hud = Obj("Shuju");
		// The panels wait where MyTool.setHotIn puts them.
		GameObject pause = Obj("M_pause"), won = Obj("M_game completed"), lost = Obj("M_gamover");
		foreach (GameObject panel in new[] { pause, won, lost })
			panel.transform.position = new Vector3(-52.92568f, -274.9168f, -8.135439f);
		Obj("sunse_t", won).transform.localScale = Vector3.zero;
		Obj("lost", lost).transform.localScale = Vector3.zero;
		canves c = Obj("buttonTarget").AddComponent<canves>();
		for (int i = 1; i <= 11; i++) {
			FieldInfo text = typeof(canves).GetField("starCount" + i);
			// Each starCount field gets a component of its own declared type. Fields 1 to 5 go
			// under the HUD, 6 to 8 under the lost panel and 9 to 11 under the won panel, stacked
			// at y -1 to -11.
			text.SetValue(c, Obj("starCount" + i, i <= 5 ? hud : i <= 8 ? lost : won, 0, -i).AddComponent(text.FieldType));
		}
		c.T_star = new[] { Obj("T_star0", won, -1), Obj("T_star1", won), Obj("T_star2", won, 1) };
		c.hudun = Obj("hudun", hud);
		c.speeds = Obj("speeds", hud);
		c.hero = glider;
		c.Hight = glider.transform;
		for (int i = 0; i < 20; i++) {
			int n = MyTool.allhuan[i];
			float end = MyTool.ahight[i] / 10f;
			GameObject[] rings = new GameObject[n];
			for (int k = 0; k < n; k++)
				rings[k] = Pickup<huan>(2, end, (k + 1f) / (n + 1));
			GameObject[] stars = { Pickup<xinxin>(1, end, 1.5f / (n + 1)), Pickup<xinxin>(1, end, 2.5f / (n + 1)) };
			typeof(canves).GetField("huan" + (i + 1)).SetValue(c, rings);
			typeof(canves).GetField("xinxin" + (i + 1)).SetValue(c, stars);
		}

		GameObject plane = Obj("plane");
		plane.AddComponent<Rigidbody>();
		plane.AddComponent<Startd>();
		start launcher = Obj("start", null, -10, Top + 5, -20).AddComponent<start>();
		launcher.plane = Engine.Prefab(plane);
		launcher.p2 = Obj("p2", null, 0, Top, 0).transform;
		Obj("p_Camera", null, 0, Top + 5, -30);

		// Camera1 starts at (0, Top+3, -10), which is the world position of camPoint under the
		// unrotated glider, so the follow begins with camera and target together.
		GameObject cam1 = Obj("Camera1", null, 0, Top + 3, -10);
		Followd follow = cam1.AddComponent<Followd>();
		follow.hero = glider;
		follow.obj = Obj("camPoint", glider, 0, 3, -10).transform;
		ALLbutton all = Obj("ALLbutton").AddComponent<ALLbutton>();
		all.cam1 = cam1;
		all.cam2 = Obj("Camera2", glider, 0, 1, -3);
		// Camera2 rides on the glider but starts inactive, so its scripts don't run and Find
		// misses it until it is activated.
		all.cam2.SetActive(false);
		all.pause = pause.transform;
		all.comple = won.transform;
		all.gameover = lost.transform;
		// Every non-public instance method declared on ALLbutton, except Start and Update, gets a
		// button of the same name. The first two letters of the name pick the panel: P_ for pause,
		// L_ for lost, S_ for won, and anything else for the scene root.
		foreach (MethodInfo handler in typeof(ALLbutton).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
			if (handler.Name == "Start" || handler.Name == "Update")
				continue;
			string panel = handler.Name.Substring(0, 2);
			tk2dButton button = Button(handler.Name, panel == "P_" ? pause : panel == "L_" ? lost : panel == "S_" ? won : null);
			button.targetObject = all.gameObject;
			button.messageName = handler.Name;
		}

		GameObject radar = Obj("radar", hud);
		Obj("Leida", radar).AddComponent<Leida>().heromy = glider;
		Obj("leida_hero", radar).AddComponent<leida_hero>().hero = glider;
		hight1 gauge = Obj("hight1", hud).AddComponent<hight1>();
		gauge.hight = Obj("hight", gauge.gameObject);
		GameObject cube = Obj("cube");
		cube.AddComponent<cubetrs4>().Cubetran4 = cube.transform;
		Obj("zhuan21").AddComponent<zhuan21>();

		GameObject bird = Obj("bird", null, 15, Top - 10, 25);
		bird.AddComponent<Rigidbody>();
		bird.AddComponent<Collider>().radius = 1;
		// The bird starts about 30.8 from the glider's start, far outside their combined radii of
		// 2. Both colliders are solid, so a touch sends OnCollisionEnter to each.
		bird.AddComponent<bired>();
	}
}
