/*
 * Reports which language a tapped button selects and where it sits in the world.
 */
using UnityEngine;

public class C_ButtonLang : MonoBehaviour {

	public C_Enums.Lang me_lang;

	public C_Enums.Lang f_Click(){
		return me_lang;
	}

	public Vector3 f_getPos(){
		return transform.position;
	}

}
