/*
 * Each test starts a new game: the engine, the phone, the prefs, billing and the analytics hits
 * start empty, and what the game prints is kept in m_out.
 */
using System;
using System.IO;
using System.Linq;
using com.unity3d.player;
using Ralvoro.Google.Billing;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class C_Test
{
	protected readonly StringWriter m_out = new StringWriter();

	public C_Test()
	{
		Engine.Reset();
		PlayerPrefs.s_path = Path.GetTempFileName();
		UnityPlayer.currentActivity = new UnityPlayerActivity();
		Billing.s_isInited = false;
		GAB.s_hits.Clear();
		Console.SetOut(m_out);
	}

	/// <summary>The calls that reached the phone's side, less the hops onto its UI thread.</summary>
	protected string[] f_Calls()
	{
		return m_out.ToString().Split('\n').Where(l => l.StartsWith("Java ") && !l.Contains("runOnUiThread"))
			.Select(l => l.Substring(5).Trim()).ToArray();
	}

	/// <summary>Starts the example's scene with ru downloaded and opens ru.</summary>
	protected C_View f_Open()
	{
		PlayerPrefs.SetInt("ru", 1);
		C_View view = C_Scene.f_Build();
		C_Scene.f_Line("tap ru");
		return view;
	}
}
