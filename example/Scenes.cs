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
}
