/*
 * Shrinks the button to 92% on a tap and restores full scale 0.21 s later. It returns the button's
 * type at once.
 */
using UnityEngine;
using System.Collections;

public class C_Button : MonoBehaviour {

	public C_Enums.ButtonType me_buttonType;

	public C_Enums.ButtonType f_Click(){
		transform.localScale = new Vector3(0.92f, 0.92f, 1f);
		StartCoroutine(Click());
		return me_buttonType;
	}

	private IEnumerator Click(){
		yield return new WaitForSeconds(0.21f);
		transform.localScale = Vector3.one;
	}

}
