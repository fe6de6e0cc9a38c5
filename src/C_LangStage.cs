/*
 * Marks a language stage's load state by changing only its sprite alpha.
 */
using UnityEngine;

public class C_LangStage : MonoBehaviour
{
	public void f_SetDone(float spriteAlfa)
	{
		SpriteRenderer spRen = this.gameObject.GetComponent<SpriteRenderer>();
		spRen.color = new Color(spRen.color.r, spRen.color.g, spRen.color.b, spriteAlfa);
	}
}
