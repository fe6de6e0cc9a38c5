/*
 * Swaps one title renderer's sprite to the sprite assigned in the Inspector for the chosen
 * language. There is one sprite field per language and a single method that picks between them.
 */
using UnityEngine;

public class C_Language : MonoBehaviour
{
	/// <summary>
	/// There is one slot per Lang member, each filled in the Inspector. An unfilled slot assigns a
	/// null sprite, so the title shows nothing.
	/// </summary>
	public Sprite m_kitay;
	public Sprite m_dansk;
	public Sprite m_en;
	public Sprite m_fins;
	public Sprite m_frans;
	public Sprite m_ger;
	public Sprite m_grek;
	public Sprite m_indi;
	public Sprite m_ital;
	public Sprite m_japon;
    public Sprite m_gol;
    public Sprite m_norw;
    public Sprite m_pols;
    public Sprite m_port;
    public Sprite m_rum;
	public Sprite m_ru;
	public Sprite m_isp;
    public Sprite m_swed;  // швед
	public Sprite m_turk;
	public Sprite m_arab;
	public Sprite m_ua;
	/// <summary>
	/// This renderer's sprite is replaced. C_View calls f_SetTitle once the selected language's
	/// assets are loaded.
	/// </summary>
	public SpriteRenderer mh_spRenTitle;

	/// <summary>
	/// Tests the language against each member in Lang order and stops at the first match, so each
	/// defined language assigns exactly one sprite. A value outside the enum matches no branch and
	/// leaves the current title as it was.
	/// </summary>
	public void f_SetTitle(C_Enums.Lang _lang)
	{
		if (_lang == C_Enums.Lang.kitay)
			mh_spRenTitle.sprite = m_kitay;
		else if (_lang == C_Enums.Lang.dansk)
			mh_spRenTitle.sprite = m_dansk;
		else if (_lang == C_Enums.Lang.en)
			mh_spRenTitle.sprite = m_en;
		else if (_lang == C_Enums.Lang.fins)
			mh_spRenTitle.sprite = m_fins;
		else if (_lang == C_Enums.Lang.frans)
			mh_spRenTitle.sprite = m_frans;
		else if (_lang == C_Enums.Lang.ger)
			mh_spRenTitle.sprite = m_ger;
		else if (_lang == C_Enums.Lang.grek)
			mh_spRenTitle.sprite = m_grek;
		else if (_lang == C_Enums.Lang.indi)
			mh_spRenTitle.sprite = m_indi;
		else if (_lang == C_Enums.Lang.ital)
			mh_spRenTitle.sprite = m_ital;
		else if (_lang == C_Enums.Lang.japon)
			mh_spRenTitle.sprite = m_japon;
		else if (_lang == C_Enums.Lang.gol)
			mh_spRenTitle.sprite = m_gol;
        else if (_lang == C_Enums.Lang.norw)
            mh_spRenTitle.sprite = m_norw;
        else if (_lang == C_Enums.Lang.pols)
            mh_spRenTitle.sprite = m_pols;
        else if (_lang == C_Enums.Lang.port)
            mh_spRenTitle.sprite = m_port;
        else if (_lang == C_Enums.Lang.rum)
            mh_spRenTitle.sprite = m_rum;
        else if (_lang == C_Enums.Lang.ru)
			mh_spRenTitle.sprite = m_ru;
		else if (_lang == C_Enums.Lang.isp)
			mh_spRenTitle.sprite = m_isp;
        else if (_lang == C_Enums.Lang.swed)
            mh_spRenTitle.sprite = m_swed;
		else if (_lang == C_Enums.Lang.turk)
			mh_spRenTitle.sprite = m_turk;
		else if (_lang == C_Enums.Lang.arab)
			mh_spRenTitle.sprite = m_arab;
		else if (_lang == C_Enums.Lang.ua)
			mh_spRenTitle.sprite = m_ua;
	}
}
