/*
 * Slides between adjacent pages in a wrapping cycle. A move method picks the neighbouring page,
 * places it just off-screen on the opposite side, activates it, and starts one coroutine. That
 * coroutine pulls the new page to the centre while pushing the old one out, then deactivates the
 * old page. Both methods also trigger interstitial ad logic.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class C_PageMoving : MonoBehaviour
{
	/// <summary>
	/// The off-screen x offset. New pages start at this offset and old pages leave to it.
	/// </summary>
	private float Mcon_MAX_X = 1.55f;
	private bool m_isMove = false;
	private Transform m_transShowFrom;
	private Transform m_transHideTo;
	private Vector3 m_hideTo;

	/// <summary>
	/// Returns the page now shown. While a slide runs it returns the input unchanged and does
	/// nothing, so callers can always store the result.
	/// </summary>
	public C_Enums.PageName f_MoveLeft(C_Enums.PageName _pageName, ref Dictionary<C_Enums.PageName, C_Page> _mdPage)
	{
		if (!m_isMove)
		{
			ManagerGoogle.f_InterLoad();
			C_View.f_InterStart();
			C_Enums.PageName pn;
			// Moving left advances one page, with color wrapping to number: for example,
			// instrument becomes color, and color becomes number.
			if (_pageName == C_Enums.PageName.color)
				pn = C_Enums.PageName.number;
			else
				pn = _pageName + 1;
			// Both pages must be present in the dictionary, or the lookup throws.
			m_transHideTo = _mdPage[_pageName].mh_transObj;
			m_transShowFrom = _mdPage[pn].mh_transObj;
			// The new page enters from the right because the old page leaves to the left.
			m_transShowFrom.position = new Vector3(Mcon_MAX_X, 0, m_transShowFrom.position.z);
			m_transShowFrom.gameObject.SetActive(true);
			m_hideTo = new Vector3(-Mcon_MAX_X, 0, m_transHideTo.position.z);
			StartCoroutine(MoveStart());
			return pn;
		}
		return _pageName;
	}

	public C_Enums.PageName f_MoveRight(C_Enums.PageName _pageName, ref Dictionary<C_Enums.PageName, C_Page> _mdPage)
	{
		if (!m_isMove)
		{
			C_View.f_InterStart();
			ManagerGoogle.f_InterLoad();
			C_Enums.PageName pn;
			// Moving right steps back one page, with number wrapping to color.
			if (_pageName == C_Enums.PageName.number)
				pn = C_Enums.PageName.color;
			else
				pn = _pageName - 1;
			m_transHideTo = _mdPage[_pageName].mh_transObj;
			m_transShowFrom = _mdPage[pn].mh_transObj;
			m_transShowFrom.position = new Vector3(-Mcon_MAX_X, 0, m_transShowFrom.position.z);
			m_transShowFrom.gameObject.SetActive(true);
			m_hideTo = new Vector3(Mcon_MAX_X, 0, m_transHideTo.position.z);
			StartCoroutine(MoveStart());
			return pn;
		}

		return _pageName;
	}

	/// <summary>
	/// At 2.34 units per second, covering 1.55 units takes about 0.66 seconds. The loop ends within
	/// 0.01 of the centre.
	/// </summary>
	IEnumerator MoveStart()
	{
		m_isMove = true;
		Vector3 showTo = new Vector3(0, 0, m_transShowFrom.position.z);
		while (Vector3.Distance(m_transShowFrom.position, showTo)>0.01f)
		{
			m_transShowFrom.position = Vector3.MoveTowards(m_transShowFrom.position, showTo, Time.deltaTime * 2.34f);
			m_transHideTo.position = Vector3.MoveTowards(m_transHideTo.position, m_hideTo, Time.deltaTime * 2.34f);
			yield return null;
		}
		// Snaps both pages to their targets before hiding the old one and releasing the move flag.
		m_transShowFrom.position = showTo;
		m_transHideTo.position = m_hideTo;
		m_transHideTo.gameObject.SetActive(false);
		m_isMove = false;
	}
}
