/*
 * The start: does the engine's part of starting the game. It builds the objects the game's scene
 * would hold, wired as the inspector would wire them, runs the first frame, then reads the
 * player's lines from standard input:
 *   tap NAME    touches the active object of that name, then runs two seconds of frames
 *   key Escape  presses the key, then runs a frame
 *   wait S      runs S seconds of frames
 *   look        prints each active object that draws: its name, sprite and alpha, or its text
 * It ends at the end of input or when the game quits.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public class C_Scene
{
	public const int CELLS = 4;

	public static void Main()
	{
		f_Build();
		string line;
		while (!Application.s_quit && (line = Console.ReadLine()) != null)
			f_Line(line);
	}

	public static C_View f_Build()
	{
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);

		GameObject game = new GameObject("Game");
		C_View view = game.AddComponent<C_View>();
		view.m_path = new Uri(Path.Combine(AppContext.BaseDirectory, "bundles") + "/").AbsoluteUri;
		view.mc_pageMoving = game.AddComponent<C_PageMoving>();
		view.mc_audio = game.AddComponent<C_Audio>();
		view.mc_audio.mc_view = view;
		for (int i = 0; i < CELLS; i++)
			view.mc_audio.ml_AudioSours.Add(game.AddComponent<AudioSource>());
		view.mc_lang = game.AddComponent<C_Language>();
		C_PageLang pageLang = view.mc_pageLang = game.AddComponent<C_PageLang>();
		C_LoadAssets loadAssets = view.mc_LoadAssets = game.AddComponent<C_LoadAssets>();
		loadAssets.mc_View = view;
		game.AddComponent<ManagerGoogle>();

		// The language screen: a button with its stage for each language, in C_Enums.Lang order.
		foreach (C_Enums.Lang lang in Enum.GetValues(typeof(C_Enums.Lang)))
		{
			int i = (int)lang;
			GameObject button = f_Object(lang.ToString(), "lang", null, (i % 7) * 0.2f - 0.6f, 0.4f - (i / 7) * 0.2f, 0);
			button.AddComponent<C_ButtonLang>().me_lang = lang;
			button.AddComponent<SpriteRenderer>().sprite = new Sprite("flag_" + lang);
			view.ml_LangStage.Add(button.AddComponent<C_LangStage>());
			view.ml_lang.Add(new Sprite("lang_" + lang));
			typeof(C_Language).GetField("m_" + lang).SetValue(view.mc_lang, new Sprite("title_" + lang));
		}

		// The page panel: the curtains, the five pages with their cells, the buttons and the renderers.
		GameObject panel = f_Object("pagePanel", null, null, 0, 0, -1);
		pageLang.mh_transPagePanel = panel.transform;
		pageLang.mh_objLeft = f_Object("curtainLeft", null, panel.transform, 0, 0, -1).transform;
		pageLang.mh_objRight = f_Object("curtainRight", null, panel.transform, 0, 0, -1).transform;
		pageLang.mh_objTop = f_Object("curtainTop", null, panel.transform, 0, 0, -1).transform;
		pageLang.mh_objDown = f_Object("curtainDown", null, panel.transform, 0, 0, -1).transform;
		view.mh_spRen_icon = f_Object("icon", null, panel.transform, 0, 0.6f, -0.5f).AddComponent<SpriteRenderer>();
		view.mh_spRen_lang = f_Object("language", null, panel.transform, 0.5f, 0.6f, -0.5f).AddComponent<SpriteRenderer>();
		view.mc_lang.mh_spRenTitle = f_Object("title", null, panel.transform, -0.5f, 0.6f, -0.5f).AddComponent<SpriteRenderer>();
		for (C_Enums.PageName name = C_Enums.PageName.number; name <= C_Enums.PageName.color; name++)
		{
			GameObject page = f_Object(name.ToString(), null, panel.transform, 0, 0, 0);
			C_Page c_page = page.AddComponent<C_Page>();
			c_page.mh_transObj = page.transform;
			c_page.me_pageName = name;
			c_page.m_icon = new Sprite("icon_" + name);
			page.AddComponent<SpriteRenderer>().sprite = new Sprite(name.ToString());
			for (int n = 1; n <= CELLS; n++)
				f_Object(n.ToString(), "cell", page.transform, (n - 1) % 2 * 0.4f - 0.2f, 0.2f - (n - 1) / 2 * 0.4f, 0).AddComponent<C_Cell>();
			typeof(C_View).GetField("mc_Page" + char.ToUpper(name.ToString()[0]) + name.ToString().Substring(1)).SetValue(view, c_page);
			page.SetActive(false);
		}
		view.mh_spRen_icon.sprite = view.mc_PageNumber.m_icon;
		foreach (C_Enums.ButtonType type in Enum.GetValues(typeof(C_Enums.ButtonType)))
			f_Object(type.ToString(), "but", panel.transform, (int)type * 0.2f - 0.6f, -0.6f, -0.5f).AddComponent<C_Button>().me_buttonType = type;
		panel.SetActive(false);

		// The download text, and the collider that blocks input while a language downloads.
		GameObject text = f_Object("download", null, null, 0, 0, -3);
		loadAssets.m_Textmesh = text.AddComponent<TextMesh>();
		text.AddComponent<Renderer>();
		C_SetSortingLayer sortingLayer = text.AddComponent<C_SetSortingLayer>();
		sortingLayer.m_SortingInOrder = 10;
		sortingLayer.m_SortingLayer = "";
		loadAssets.gamo = text;
		loadAssets.ms_Block = f_Object("block", null, null, 0, 0, -5).AddComponent<BoxCollider>();
		loadAssets.ms_Block.size = new Vector3(10, 10, 1);
		loadAssets.ms_Block.enabled = false;

		Engine.Frame();
		return view;
	}

	/// <summary>An object at that offset from its parent; a tagged one can be touched.</summary>
	private static GameObject f_Object(string _name, string _tag, Transform _parent, float _x, float _y, float _z)
	{
		GameObject obj = new GameObject(_name);
		obj.transform.parent = _parent;
		obj.transform.localPosition = new Vector3(_x, _y, _z);
		if (_tag != null)
		{
			obj.tag = _tag;
			obj.AddComponent<BoxCollider>().size = new Vector3(0.18f, 0.18f, 0.1f);
		}
		return obj;
	}

	public static void f_Line(string _line)
	{
		string[] words = _line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		KeyCode key;
		float seconds;
		if (words[0] == "tap")
		{
			GameObject target = GameObject.Find(arg);
			if (target == null)
			{
				Console.WriteLine("no active object named " + arg);
				return;
			}
			Engine.Touch(target.transform.position);
			Engine.Run(2);
		}
		else if (words[0] == "key" && Enum.TryParse(arg, out key))
		{
			Engine.Press(key);
			Engine.Frame();
		}
		else if (words[0] == "wait" && float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Engine.Run(seconds);
		else if (words[0] == "look")
			f_Look();
		else
			Console.WriteLine("unknown line: " + _line);
	}

	private static void f_Look()
	{
		foreach (SpriteRenderer renderer in UnityEngine.Object.FindObjectsOfType(typeof(SpriteRenderer)))
		{
			if (renderer.sprite != null)
				Console.WriteLine("look: " + renderer.gameObject.name + " " + renderer.sprite.name + " " + renderer.color.a);
		}
		foreach (TextMesh text in UnityEngine.Object.FindObjectsOfType(typeof(TextMesh)))
			Console.WriteLine("look: " + text.gameObject.name + " \"" + text.text + "\"");
	}
}
