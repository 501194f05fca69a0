// The scenes, built in code as the editor would have laid them out. Every GUITexture gets a blank
// texture named after its field, every GUIStyle and GUISkin a new one; sounds are blank clips.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Program
{
	static void Register ()
	{
		foreach (string clip in new[] { "BUTTON", "HeliSwitch", "CRASH", "WaterCrash", "Collect", "LevelUP2" })
			Resources.Add (clip, new AudioClip ());
		int[] rings = { 5, 8, 8, 10, 10, 10, 12, 12, 15, 15 };
		for (int n = 1; n <= 10; n++) {
			int count = rings [n - 1];
			Application.scenes ["Level" + n] = () => Level (count);
		}
		GameObject box = Obj ("TaskBox", 0, 0);
		TaskHandler task = box.AddComponent<TaskHandler> ();
		task.task_bg = Gui ("task_bg", .24f, .2f, box.transform);
		task.task_tit = Gui ("task_tit", .42f, .62f, box.transform);
		task.task_close = Gui ("task_close", .66f, .62f, box.transform);
		Resources.Add ("TaskBox", box);
		Resources.Add ("TaskText", Obj ("TaskText", .3f, .5f).AddComponent<GUIText> ().gameObject);
		Resources.Add ("Explosion", new GameObject ("Explosion"));
		Resources.Add ("WaterEffect", new GameObject ("WaterEffect"));
		Application.scenes ["Menu"] = Menu;
		Application.scenes ["Loading"] = Loading;
		Application.scenes ["LevelComplete"] = () => Fill (Camera ().AddComponent<LevelComplete> ()).gameWinGui.gameObject.SetActive (false);
		Application.scenes ["LevelFail"] = () => Fill (Camera ().AddComponent<LevelFail> ());
	}

	static GameObject Camera ()
	{
		return new GameObject ("Main Camera") { tag = "MainCamera" };
	}

	static GameObject Obj (string name, float x, float y, Transform parent = null)
	{
		GameObject g = new GameObject (name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3 (x, y, 0);
		return g;
	}

	static Collider Sphere (string name, string tag, float x, float y, float z, float radius, Transform parent = null)
	{
		GameObject g = Obj (name, x, y, parent);
		g.tag = tag;
		g.transform.localPosition = new Vector3 (x, y, z);
		Collider c = g.AddComponent<Collider> ();
		c.radius = radius;
		return c;
	}

	static GUITexture Gui (string name, float x, float y, Transform parent = null)
	{
		GameObject g = Obj (name, x, y, parent);
		g.transform.localScale = Vector3.zero;
		GUITexture t = g.AddComponent<GUITexture> ();
		t.texture = new Texture2D { name = name };
		return t;
	}

	/// <summary>Gives each empty public GUI field of the script its object or asset.</summary>
	static T Fill<T> (T script, Transform parent = null) where T : MonoBehaviour
	{
		foreach (FieldInfo f in typeof(T).GetFields (BindingFlags.Public | BindingFlags.Instance)) {
			if (f.GetValue (script) != null) continue;
			if (f.FieldType == typeof(GUITexture)) f.SetValue (script, Gui (f.Name, 0, 0, parent));
			else if (f.FieldType == typeof(GUIText)) f.SetValue (script, Obj (f.Name, 0.5f, 0.5f, parent).AddComponent<GUIText> ());
			else if (f.FieldType == typeof(GUIStyle)) f.SetValue (script, new GUIStyle ());
			else if (f.FieldType == typeof(GUISkin)) f.SetValue (script, new GUISkin ());
			else if (typeof(Texture).IsAssignableFrom (f.FieldType)) f.SetValue (script, new Texture2D { name = f.Name });
		}
		return script;
	}

	static void Menu ()
	{
		GameObject camera = Camera ();
		CamSwitch cam = camera.AddComponent<CamSwitch> ();
		cam.camViews = new Transform[6];
		for (int i = 0; i < 6; i++) cam.camViews [i] = Obj ("View" + i, i * 10, 2, null).transform;
		cam.selectGui = Gui ("selectGui", .27f, .05f);
		cam.selectGui.pixelInset = new Rect (0, 0, 160, 93);

		MenuManager m = new GameObject ("MenuManager").AddComponent<MenuManager> ();
		m.settPageobj = Obj ("SettingPage", -2, 0);
		m.settingPageGui = Gui ("settingPageGui", .3f, .25f, m.settPageobj.transform);
		m.soundGui = Gui ("soundGui", .35f, .4f, m.settPageobj.transform);
		m.settCloseGui = Gui ("settCloseGui", .55f, .4f, m.settPageobj.transform);
		m.storePageobj = Obj ("StorePage", -4, 0);
		Transform store = m.storePageobj.transform;
		m.storePageGui = Gui ("storePageGui", .03f, .1f, store);
		m.storeCloseGui = Gui ("storeCloseGui", .03f, .8f, store);
		m.Mg_Store = Gui ("Mg_Store", .84f, .8f, store);
		m.buy1 = Gui ("buy1", .11f, .15f, store);
		m.buy2 = Gui ("buy2", .42f, .15f, store);
		m.buy3 = Gui ("buy3", .71f, .15f, store);
		m.levels = new GUITexture[11];
		for (int i = 1; i < 11; i++) m.levels [i] = Gui ("Level" + i, 1.7f, (i - 1) % 5 < 3 ? .37f : .2f);
		m.playGui = Gui ("playGui", 1, .34f);
		m.settGui = Gui ("settGui", 1, .19f);
		m.storeGui = Gui ("storeGui", 1, .04f);
		m.moreGui = Gui ("moreGui", 1, .19f);
		m.nextGuiS = Gui ("nextGuiS", -1, .15f);
		m.preGuiS = Gui ("preGuiS", -1, .15f);
		m.BackBtn_SL = Gui ("BackBtn_SL", -1, .04f);
		m.nextH = Gui ("nextH", -1, .05f);
		m.preH = Gui ("preH", -1, .05f);
		m.backGui = Gui ("backGui", 1.5f, .04f);
		m.titileGui = Gui ("titileGui", .3f, .6f);
		Fill (m);

		JStore shop = m.storePageobj.AddComponent<JStore> ();
		shop.storeObj = m.storePageobj;
		shop.btn1 = m.buy1;
		shop.btn2 = m.buy2;
		shop.btn3 = m.buy3;
		new GameObject ("IntegerInApps").AddComponent<IntegerInApps> ().allSkus = new[] {
			"com.daldalor.helicopterflightsimulator3d.noads",
			"com.daldalor.helicopterflightsimulator3d.unlockallhelicopters",
			"com.daldalor.helicopterflightsimulator3d.unlockallhelicoptersandlevels"
		};
	}

	static void Loading ()
	{
		GameObject g = Camera ();
		Loading loading = Fill (g.AddComponent<Loading> ());
		LoadingGC wheel = g.AddComponent<LoadingGC> ();
		wheel.menuBg = loading.menuBg;
		wheel.titileGui = loading.titileGui;
		wheel.taskText = loading.taskText;
		Fill (wheel);
	}

	/// <summary>One level: the rings line up ahead of the helicopter, the blast lies to its right and
	/// the turn trigger to its left, the obstacle above and behind (also the camera's wall), the joiner
	/// and the water below.</summary>
	static void Level (int rings)
	{
		GameObject heli = Obj ("Helicopter", 0, 10);
		heli.tag = "Player";
		heli.AddComponent<Rigidbody> ();
		InputControllerHeli input = heli.AddComponent<InputControllerHeli> ();
		input.speed = 2;
		input.turnSpeed = 90;
		input.anim = heli.AddComponent<Animator> ();
		Sphere ("Body", "Untagged", 0, 0, 0, .5f, heli.transform);
		Sphere ("Hook", "Hook", 0, -1.5f, 0, .3f, heli.transform);
		Obj ("ArrowP", 0, 1.5f, heli.transform).AddComponent<ArrowLookAt> ();
		for (int i = 1; i <= rings; i++) Sphere ("Ring" + i, "Ring", 0, 10, 1 + 2 * i, 1);
		Sphere ("Obsticle", "Obsticle", 0, 17, -4, 3.5f).gameObject.layer = 8;
		Sphere ("BlastEffect", "BlastEffect", 6, 10, 0, 2);
		Sphere ("WaterEffect", "WaterEffect", 0, -50, 0, 55);
		Collider turn = Sphere ("TurnPoint", "Untagged", -6, 10, 0, 2);
		turn.isTrigger = true;
		turn.gameObject.AddComponent<RotateMe> ();
		Collider joiner = Sphere ("Joiner", "Untagged", 0, 6.5f, 0, 1);
		joiner.isTrigger = true;
		joiner.gameObject.AddComponent<JoinnerHandler> ();

		ArrowHandler arrow = Fill (new GameObject ("ArrowHandler").AddComponent<ArrowHandler> ());
		arrow.size = new Vector2 (.05f, .08f);
		arrow.pos = new Vector2 (620, 40);
		GameObject camera = Camera ();
		camera.AddComponent<MotorCamera> ().lineOfSightMask = 1 << 8;
		GameObject timer = new GameObject ("TimeManager");
		Fill (timer.AddComponent<TimeManager> ()).enabled = false;

		GameObject popUp = Obj ("PausePopUp", -5, 0);
		PauseHandler pause = Fill (popUp.AddComponent<PauseHandler> (), popUp.transform);
		pause.BoardGui.transform.localPosition = new Vector3 (.24f, .2f, 0);
		pause.homeGui.transform.localPosition = new Vector3 (.3f, .3f, 0);
		pause.retryGui.transform.localPosition = new Vector3 (.45f, .3f, 0);
		pause.moreGameGui.transform.localPosition = new Vector3 (.6f, .3f, 0);
		pause.closeGui.transform.localPosition = new Vector3 (.68f, .68f, 0);
		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		manager.pausePopUp = popUp;
		manager.pauseGui = Gui ("pauseGui", .9f, .88f);
		manager.pauseGui.pixelInset = new Rect (0, 0, 100, 58);
		GUITexture engine = Gui ("EngineOnOff", .05f, .85f);
		engine.pixelInset = new Rect (0, 0, 100, 58);
		engine.gameObject.AddComponent<EngineOnOff> ();
		GUITexture slider = Gui ("Slider", .9f, .1f);
		slider.pixelInset = new Rect (0, 0, 60, 60);
		slider.gameObject.AddComponent<SliderMe> ();
	}
}
