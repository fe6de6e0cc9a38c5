/*
 * Downloads a language's asset bundle from a URL, using the cache when that version is already
 * stored, and shows the download percentage in a text mesh. It writes the result to PlayerPrefs
 * under the language's name: 1 on success and -1 on failure. f_LoafAssets stores the language and
 * moves the text, then starts the coroutine. The static helpers read a missing key as -1, so only
 * a stored success counts as loaded. Escape quits the app.
 */
using System.Collections;
using UnityEngine;

public class C_LoadAssets : MonoBehaviour
{
    public GameObject gamo;
    public BoxCollider ms_Block;
    public C_View mc_View;
    public TextMesh m_Textmesh;
    private C_Enums.Lang meLang;
    private string url123 = "http://downloads.example/babyphonev2/ru.unity3d";

    private string url1 = "https://drive.google.com/uc?export=download&confirm=no_antivirus&id=FILE_ID_PLACEHOLDER";
    // Update is called once per frame
	
	void Update () {
	    if (Input.GetKeyDown(KeyCode.Escape))
	    {
            Application.Quit();
	    }
	}

    public void f_LoafAssets(string path, C_Enums.Lang _meLang, Vector3 pos, int version = 0)
    {
        f_SetPos(pos);
        meLang = _meLang;
        StartCoroutine(c_StartLoad(path, pos, version));
    }

    IEnumerator c_StartLoad(params object[] arg)
    {
        // Arguments are read by position as path, pos, version, matching the StartCoroutine call;
        // any other order fails the casts.
        string url = (string) arg[0];
        int version = (int) arg[2];
        Vector3 pos = (Vector3)arg[1];
        ms_Block.enabled = true;
        float time = Time.time;
        WWW www = WWW.LoadFromCacheOrDownload(url, version);
        f_SetVisibleText(true);
        while (!www.isDone)
        {
            m_Textmesh.text = ((int) (www.progress*100)).ToString() + "%";
            print(((int)(www.progress * 100)).ToString() + "%");
            // Gives up after 5 seconds: started at 10s, the loop breaks once Time.time passes 15,
            // isDone stays false and the fail branch runs.
            if (time + 5 < Time.time)
            {
                break;    
            }
            yield return null;
        }

        if (www.isDone && www.error == null)
        {
            f_SetIntValue(meLang.ToString(), 1);
            mc_View.ml_LangStage[((int)meLang)].f_SetDone(1f);
        }else
            {
                f_SetIntValue(meLang.ToString(), -1);
                m_Textmesh.text = "fail";
            }

        f_SetVisibleText(false);
        ms_Block.enabled = false;
        AssetBundle bundle = www.isDone ? www.assetBundle : null;
        if (bundle != null)
        {
            // Unload(false) frees the bundle's own data but keeps any objects already loaded from
            // it.
            bundle.Unload(false);
        }
        www.Dispose();
    }

    public static int f_SetIntValue(string _key, int _value)
    {
        PlayerPrefs.SetInt(_key, _value);
        return _value;
    }

    public static int f_GetIntValue(string _key)
    {
        if (PlayerPrefs.HasKey(_key))
        {
            return PlayerPrefs.GetInt(_key);
        }
        // A missing key and a stored failure both give -1.
        return -1;
    }

    public static bool f_IsAssetLoaded(string key)
    {
        if (f_GetIntValue(key) != -1)
        {
            return true;
        }
        return false;
    }

    private void f_SetVisibleText(bool b)
    {
        gamo.SetActive(b);
    }

    private void f_SetPos(Vector3 pos)
    {
        m_Textmesh.GetComponent<Transform>().position = pos;
    }
}
