/*
 * The player's jobs, through the scene that example/ builds and the lines it reads.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvoro.Google.Billing;
using UnityEngine;
using Xunit;

public class SceneTests : C_Test
{
	/// <summary>
	/// The language stage is indexed by the enum's value, so ml_LangStage must follow the order of
	/// C_Enums.Lang. The next test shows alpha 1 for a downloaded language and 0.5 for one that is
	/// not.
	/// </summary>
	private static float f_Alpha(C_View _view, C_Enums.Lang _lang)
	{
		return _view.ml_LangStage[(int)_lang].GetComponent<SpriteRenderer>().color.a;
	}

	/// <summary>
	/// With only "en" stored, building the scene must also store admob=1 when that key is absent.
	/// The expected list fixes the start order: billing connect and product details, then the
	/// service, then interstitial init, banner init and interstitial load. The "download" text also
	/// ends up at sorting order 10 on the Default layer.
	/// </summary>
	[Fact]
	public void StartMarksLanguagesTracksAndStartsServices()
	{
		PlayerPrefs.SetInt("en", 1);
		C_View view = C_Scene.f_Build();
		Assert.Equal(1f, f_Alpha(view, C_Enums.Lang.en));
		Assert.Equal(0.5f, f_Alpha(view, C_Enums.Lang.ru));
		Assert.Equal(new[] { "session start", "screen main" }, GAB.s_hits);
		Assert.True(Billing.s_isInited);
		Assert.Equal(1, PlayerPrefs.GetInt("admob"));
		Assert.Equal(new[] { "com.unity3d.player.UnityPlayerActivity.connectToBilling(com.example.kidsapp.noads, BASE64_PUBLIC_KEY_PLACEHOLDER)",
			"com.unity3d.player.UnityPlayerActivity.retrieveProducDetails()",
			"com.ralvoro.service.StartService.registrationServ(activity, 61)", "com.ralvoro.service.StartService.startServ(activity)",
			"com.ralvoro.admob.Inter.init(activity, ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY)",
			"com.ralvoro.admob.Banner.init(activity, ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX, 0, 0, 0)",
			"com.ralvoro.admob.Inter.load(activity)" }, f_Calls());
		Renderer text = GameObject.Find("download").GetComponent<Renderer>();
		Assert.Equal(10, text.sortingOrder);
		Assert.Equal("Default", text.sortingLayerName);
	}

	/// <summary>
	/// When admob is stored as 0, no plugin init may be sent. A C_SetSortingLayer that already
	/// names a layer keeps it.
	/// </summary>
	[Fact]
	public void StartWithAdsOffSetsUpNoAdsAndANamedLayerStays()
	{
		PlayerPrefs.SetInt("admob", 0);
		GameObject text = new GameObject();
		text.AddComponent<TextMesh>();
		text.AddComponent<Renderer>();
		text.AddComponent<C_SetSortingLayer>().m_SortingLayer = "UI";
		C_Scene.f_Build();
		Assert.DoesNotContain(f_Calls(), c => c.Contains(".init("));
		Assert.Equal("UI", text.GetComponent<Renderer>().sortingLayerName);
	}

	/// <summary>
	/// A touch at the ru button, then 0.06 s, which is 3 frames of 0.02 s, must show 50% progress.
	/// The "tap en" that follows must not start en, since input is blocked. Once ru has finished,
	/// it is stored as 1 and shown at full alpha, the download text is gone and the block is
	/// disabled.
	/// </summary>
	[Fact]
	public void TapOnNewLanguageBlocksInputAndDownloadsIt()
	{
		C_View view = C_Scene.f_Build();
		Engine.Touch(GameObject.Find("ru").transform.position);
		Engine.Run(0.06f);
		Assert.Equal("50%", view.mc_LoadAssets.m_Textmesh.text);
		C_Scene.f_Line("tap en");
		Assert.False(PlayerPrefs.HasKey("en"));
		Assert.Equal(1, PlayerPrefs.GetInt("ru"));
		Assert.Equal(1f, f_Alpha(view, C_Enums.Lang.ru));
		Assert.Null(GameObject.Find("download"));
		Assert.False(view.mc_LoadAssets.ms_Block.enabled);
	}

	/// <summary>
	/// A language with no bundle is stored as -1 and the progress text reads "fail".
	/// </summary>
	[Fact]
	public void LanguageWithNoBundleFails()
	{
		C_View view = C_Scene.f_Build();
		C_Scene.f_Line("tap fins");
		Assert.Equal(-1, PlayerPrefs.GetInt("fins"));
		Assert.Equal("fail", view.mc_LoadAssets.m_Textmesh.text);
	}

	/// <summary>
	/// Opening ru swaps in sprites named with the language suffix. The audio paths are 1-based, so
	/// source index 2 holds clip 3.
	/// </summary>
	[Fact]
	public void TapOnDownloadedLanguageOpensIt()
	{
		C_View view = f_Open();
		Assert.NotNull(GameObject.Find("number"));
		Assert.Equal("lang_ru", view.mh_spRen_lang.sprite.name);
		Assert.Equal("title_ru", view.mc_lang.mh_spRenTitle.sprite.name);
		Assert.Equal("Audio/number/ru/3", view.mc_audio.ml_AudioSours[2].clip.name);
	}

	/// <summary>
	/// On the number page each cell toggles its own clip, and two cells can play at once. On the
	/// music page, after two taps on 2, source 0 must be stopped and source 1 playing.
	/// </summary>
	[Fact]
	public void CellTapTogglesItsClipAndOnMusicStopsTheOthers()
	{
		List<AudioSource> sources = f_Open().mc_audio.ml_AudioSours;
		C_Scene.f_Line("tap 1");
		C_Scene.f_Line("tap 2");
		Assert.True(sources[0].isPlaying && sources[1].isPlaying);
		C_Scene.f_Line("tap 2");
		Assert.False(sources[1].isPlaying);
		C_Scene.f_Line("tap stepLeft");
		C_Scene.f_Line("tap 2");
		C_Scene.f_Line("tap 2");
		Assert.False(sources[0].isPlaying);
		Assert.True(sources[1].isPlaying);
	}

	/// <summary>
	/// f_Open leaves the number page showing, so five left steps come back round to it; each page
	/// sets its name, its icon and its object active. Two right steps from number reach color and
	/// then instrument, each with its own clip. No interstitial is shown until after "wait 80",
	/// when the next step shows one.
	/// </summary>
	[Fact]
	public void StepsGoRoundThePagesWithTheirClipsAndAdsAfterNinetySeconds()
	{
		C_View view = f_Open();
		foreach (string page in new[] { "music", "ferma", "instrument", "color", "number" })
		{
			C_Scene.f_Line("tap stepLeft");
			Assert.Equal(page, view.me_pageName.ToString());
			Assert.Equal("icon_" + page, view.mh_spRen_icon.sprite.name);
			Assert.NotNull(GameObject.Find(page));
		}
		C_Scene.f_Line("tap stepRight");
		Assert.Equal("41", view.mc_audio.ml_AudioSours[0].clip.name);
		C_Scene.f_Line("tap stepRight");
		Assert.Equal("Audio/instrument/ru/1", view.mc_audio.ml_AudioSours[0].clip.name);
		Assert.DoesNotContain("com.ralvoro.admob.Inter.show(activity)", f_Calls());
		C_Scene.f_Line("wait 80");
		C_Scene.f_Line("tap stepLeft");
		Assert.Contains("com.ralvoro.admob.Inter.show(activity)", f_Calls());
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so a null result means the panel was hidden.
	/// </summary>
	[Fact]
	public void GoLangClosesThePagePanel()
	{
		f_Open();
		C_Scene.f_Line("tap goLang");
		Assert.Null(GameObject.Find("pagePanel"));
	}

	/// <summary>
	/// The admob button is expected to track and open exactly what rateRalvoro does.
	/// </summary>
	[Theory]
	[InlineData("rateGoogle", "GoTo AssessGoogle RATED 0", "market://details?id=com.example.kidsapp")]
	[InlineData("rateRalvoro", "GoTo AssessSite OK 0", "market://search?q=pub:Example+Studio")]
	[InlineData("admob", "GoTo AssessSite OK 0", "market://search?q=pub:Example+Studio")]
	public void RateButtonsTrackAndOpenTheirLink(string _button, string _event, string _url)
	{
		f_Open();
		C_Scene.f_Line("tap " + _button);
		Assert.Equal("event " + _event, GAB.s_hits.Last());
		Assert.Equal(_url, Application.s_url);
	}

	/// <summary>
	/// s_quit is reset between the two checks so that the Escape check proves the key quits by
	/// itself.
	/// </summary>
	[Fact]
	public void ExitButtonAndEscapeQuit()
	{
		f_Open();
		C_Scene.f_Line("tap exit");
		Assert.True(Application.s_quit);
		Application.s_quit = false;
		C_Scene.f_Line("key Escape");
		Assert.True(Application.s_quit);
	}
}
