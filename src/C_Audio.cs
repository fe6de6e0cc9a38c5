/*
 * Fills a list of audio sources with clips for a page and plays them by 1-based cell index. For
 * the empty and color pages, a coroutine loads the clips from a per-language asset bundle. They
 * arrive after f_SetAudioClip has returned.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class C_Audio : MonoBehaviour {

	public List<AudioSource> ml_AudioSours = new List<AudioSource>();

	public C_View mc_view;

	public void f_SetAudioClip(C_Enums.PageName _pageName, C_Enums.Lang _lang){
		if (_pageName == C_Enums.PageName.empty || _pageName == C_Enums.PageName.color) {
			f_GetSoundFromaset(_pageName, _lang);
		} else {
			GetSountClip("Audio/" + _pageName.ToString() + "/" + "ru" + "/");
		}
	}

	/// <summary>
	/// Source i gets the clip at the path plus i+1, e.g. page instrument gives
	/// Audio/instrument/ru/1 for the first source.
	/// </summary>
	private void GetSountClip(string _path){
		for (int i = 0; i < ml_AudioSours.Count; i++) {
			print(_path + (i+1).ToString());
			ml_AudioSours[i].clip = (Resources.Load(_path + (i+1).ToString(), typeof(AudioClip))) as AudioClip;
		}
	}

	public void f_PlayCell(int _index){

		// On instrument and music pages all sources stop first, so a tap always restarts that cell
		// and only one sound plays. On other pages a tap toggles the cell.
		if (mc_view.me_pageName == C_Enums.PageName.instrument || mc_view.me_pageName == C_Enums.PageName.music) {
			for (int i = 0; i < ml_AudioSours.Count; i++) {
				ml_AudioSours[i].Stop();
			}
		}

		if (!ml_AudioSours[_index - 1].isPlaying) {
			ml_AudioSours[_index - 1].Play();
		} else {
			ml_AudioSours[_index - 1].Stop();
		}
	}

	private void f_GetSoundFromaset(C_Enums.PageName _pageName, C_Enums.Lang _lang){
		StartCoroutine(c_GetSoundFromAssets(_pageName, _lang));
	}
	
	private IEnumerator c_GetSoundFromAssets(params object[]arg){
		
		C_Enums.PageName pageName = (C_Enums.PageName)arg[0];
		C_Enums.Lang lang = (C_Enums.Lang)arg[1];
		
		string path = mc_view.m_path + lang.ToString() + ".unity3d";
		print(path);
		WWW www = WWW.LoadFromCacheOrDownload(path, 0);
		yield return www;
		Debug.Log(www.isDone);

		var bundle = www.assetBundle;
		if (bundle == null) {
			www.Dispose();
			yield break;
		}

		// Asset names join the page's enum number and the 1-based source index, e.g. page value 3
		// and the first source give "31".
		int nameP = (int)pageName;
		for (int i = 0; i < ml_AudioSours.Count; i++) {
			string name = nameP.ToString() + (i + 1).ToString();
			print(name);
			ml_AudioSours[i].clip = (bundle.Load(name, typeof(AudioClip))) as AudioClip;
		}
		
		// Unload(false) frees the bundle but keeps the clips already assigned.
		bundle.Unload(false);
		www.Dispose();
		
		yield return null;
	}
}
