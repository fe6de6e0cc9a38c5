/*
 * Drives the app from one MonoBehaviour. Start builds the language-sprite and page lookups, marks
 * language load states, and initialises analytics, billing, services and ads. Each frame a left
 * click is raycast and dispatched by collider tag: buttons go to ClickButton, language buttons
 * show or load a language, and cells play sounds. The current page and language are shared state.
 * Paging returns the new page, which must be stored before audio and icon are refreshed.
 */
using UnityEngine;
using System.Collections.Generic;

public class C_View : MonoBehaviour
{
	public string m_path;

	public List<C_LangStage> ml_LangStage = new List<C_LangStage>();
	private Dictionary<C_Enums.PageName, C_Page> md_page = new Dictionary<C_Enums.PageName, C_Page>();
	public List<Sprite> ml_lang = new List<Sprite>();
	private Dictionary<C_Enums.Lang, Sprite> md_lang = new Dictionary<C_Enums.Lang, Sprite>();

	public C_LoadAssets mc_LoadAssets;
	public C_PageLang mc_pageLang;

	public C_Page mc_PageNumber;
	public C_Page mc_PageMusic;
	public C_Page mc_PageFerma;
	public C_Page mc_PageInstrument;
	public C_Page mc_PageColor;
	/// <summary>
	/// Time of the last interstitial, first set in Start. It is static because f_InterStart is
	/// static and is called from C_PageMoving.
	/// </summary>
	public static float m_Time;

	[HideInInspector]
	public C_Enums.PageName me_pageName;
	[HideInInspector]
	public C_Enums.Lang me_lang;

	public SpriteRenderer mh_spRen_icon;
	public SpriteRenderer mh_spRen_lang;

	public C_PageMoving mc_pageMoving;
	public C_Audio mc_audio;
	public C_Language mc_lang;
	private Ray m_ray;
	private RaycastHit m_hit;
	
	
	void Start()
	{
		// Stage marks are set before any other setup in Start.
		f_StartStage();
		m_Time = Time.time;

        GAB.f_Track_Session(true);
		GAB.f_Track_ScreenMain();
		ManagerGoogle.f_BillingInit();

        ManagerGoogle.f_ServiceInit();
        ManagerGoogle.f_ServiceStart();

		// The admob preference defaults to 1 on first run. Only while it is 1 are the interstitial
		// and banner initialised.
		if (!PlayerPrefs.HasKey("admob"))
			PlayerPrefs.SetInt("admob", 1);

		if (PlayerPrefs.GetInt("admob") == 1)
		{
			ManagerGoogle.f_InterInit();
			ManagerGoogle.f_BannerInit();
		}

        // List index i becomes Lang ordinal i, so ml_lang must follow the enum order.
        for (int i = 0; i < ml_lang.Count; i++)
        {
            md_lang.Add((C_Enums.Lang)i, ml_lang[i]);
        }

        ManagerGoogle.f_InterLoad();

        // Keyed by page name so paging and language code can look up transforms. Clicks that read
        // md_page depend on this being filled.
        md_page.Add(C_Enums.PageName.number, mc_PageNumber);
		md_page.Add(C_Enums.PageName.music, mc_PageMusic);
		md_page.Add(C_Enums.PageName.ferma, mc_PageFerma);
		md_page.Add(C_Enums.PageName.instrument, mc_PageInstrument);
		md_page.Add(C_Enums.PageName.color, mc_PageColor);
        


		me_pageName = C_Enums.PageName.number;
        print((int)me_pageName);
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// The ray reaches at most 20 units, and only the first collider hit is handled.
			if (Physics.Raycast(m_ray, out m_hit, 20))
			{
				if (m_hit.collider.CompareTag("but"))
				{
					ClickButton(m_hit.collider.GetComponent<C_Button>().f_Click());
                    print((int)me_pageName);
				}
				else if (m_hit.collider.CompareTag("lang"))
				{
					me_lang=m_hit.collider.GetComponent<C_ButtonLang>().f_Click();
					Vector3 v3pos = m_hit.collider.GetComponent<C_ButtonLang>().f_getPos();
                    print(m_path+me_lang.ToString()+".unity3d");
                    print(C_LoadAssets.f_IsAssetLoaded(me_lang.ToString()));
					// If the bundle is already loaded, audio, the flag sprite, the language panel
					// and the title switch at once. Otherwise the bundle path is m_path, then the
					// enum name, then ".unity3d", for example m_path followed by "ru.unity3d".
					if (C_LoadAssets.f_IsAssetLoaded(me_lang.ToString()))
					{
						mc_audio.f_SetAudioClip(me_pageName, me_lang);
						mh_spRen_lang.sprite = md_lang[me_lang];
						mc_pageLang.f_PushForword(md_page[me_pageName].mh_transObj);
						mc_lang.f_SetTitle(me_lang);
					}
					else
					{
						mc_LoadAssets.f_LoafAssets(m_path+me_lang.ToString()+".unity3d",me_lang, v3pos, 1);
					}
				}
				else if (m_hit.collider.CompareTag("cell"))
				{
					mc_audio.f_PlayCell(m_hit.collider.GetComponent<C_Cell>().f_Click());
				}
			}
		}
	}

	void ClickButton(C_Enums.ButtonType _type)
	{
		if (_type == C_Enums.ButtonType.exit)
			Application.Quit();
		else if (_type == C_Enums.ButtonType.admob)
		{
			ManagerGoogle.f_AssessYourSite();
		}
		else if (_type == C_Enums.ButtonType.rateRalvoro)
		{
			ManagerGoogle.f_AssessYourSite();
		}
		else if (_type == C_Enums.ButtonType.rateGoogle)
		{
			ManagerGoogle.f_AssessYourGoogle();
		}
		else if (_type == C_Enums.ButtonType.goLang)
		{
			ManagerGoogle.f_InterLoad();
			mc_pageLang.f_PushBack(md_page[me_pageName].mh_transObj);
		}
		else if (_type == C_Enums.ButtonType.stepLeft)
		{
			// The returned page is stored first. If a slide is still running, the same page comes
			// back and the audio and icon are simply reapplied.
			me_pageName = mc_pageMoving.f_MoveLeft(me_pageName, ref md_page);
			mc_audio.f_SetAudioClip(me_pageName, me_lang);
			mh_spRen_icon.sprite = md_page[me_pageName].m_icon;
		}
		else if (_type == C_Enums.ButtonType.stepRight)
		{
			me_pageName = mc_pageMoving.f_MoveRight(me_pageName, ref md_page);
			mc_audio.f_SetAudioClip(me_pageName, me_lang);
			mh_spRen_icon.sprite = md_page[me_pageName].m_icon;
		}

	}

    /// <summary>
    /// Shows an interstitial only after more than 90 seconds since the last one or since Start. For
    /// example, with m_Time at 10, the next show is possible after time 100. It loads both before
    /// and after showing.
    /// </summary>
    public static void f_InterStart()
    {
	    if (m_Time+90 < Time.time)
	    {
		    print("REKLAMAS");
		    m_Time = Time.time;
		    ManagerGoogle.f_InterLoad();
		    ManagerGoogle.f_InterShow();
		    ManagerGoogle.f_InterLoad();
	    }
    }

	/// <summary>
	/// Stage i corresponds to Lang i. It gets full alpha when that language's assets are loaded,
	/// and half alpha otherwise.
	/// </summary>
	public void f_StartStage()
	{   
        print(1);

		for (int i = 0; i < ml_LangStage.Count; i++)
		{
            C_Enums.Lang la = (C_Enums.Lang)i;
			if (C_LoadAssets.f_IsAssetLoaded(la.ToString()))
			{
				ml_LangStage[i].f_SetDone(1);
			}
			else
				ml_LangStage[i].f_SetDone(0.5f);
		}
		
	}
}
