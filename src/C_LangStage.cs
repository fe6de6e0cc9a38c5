using UnityEngine;

public class C_LangStage : MonoBehaviour
{
	public void f_SetDone(float spriteAlfa)
	{
		SpriteRenderer s_spng = this.gameObject.GetComponent<SpriteRenderer>();
		Color newColor = new Color(s_spng.color.r, s_spng.color.g, s_spng.color.b, spriteAlfa);
		s_spng.color = newColor;
	}
}
