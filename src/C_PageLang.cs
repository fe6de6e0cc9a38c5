/*
 * Animates the language panel in and out around the current page. Four frame objects spread
 * outward while the panel and the page scale up from zero, or they close back to the origin while
 * both shrink and are then deactivated. A shared moving flag drops any push that arrives while
 * either animation runs.
 */
using UnityEngine;
using System.Collections;

public class C_PageLang : MonoBehaviour
{
	/// <summary>
	/// Set for the full length of either coroutine. While it is set, pushes are ignored rather than
	/// queued.
	/// </summary>
	private bool m_isMoving;
	public Transform mh_objLeft;
	public Transform mh_objRight;
	public Transform mh_objTop;
	public Transform mh_objDown;
	public Transform mh_transPagePanel;

	/// <summary>
	/// The coroutine is started by name, so renaming Forword breaks this call without any compile
	/// error.
	/// </summary>
	public void f_PushForword(Transform _transPageCur)
	{
		if (!m_isMoving)
		{
			StartCoroutine("Forword", _transPageCur);
		}
	}

	public void f_PushBack(Transform _transPageCur)
	{
		if (!m_isMoving)
		{
			StartCoroutine("Back", _transPageCur);
		}
	}

	/// <summary>
	/// Both transforms are set to zero scale before they are activated, so they grow in rather than
	/// flashing at full size.
	/// </summary>
	IEnumerator Forword(Transform _transPageCur)
	{
		mh_transPagePanel.localScale = Vector3.zero;
		mh_transPagePanel.gameObject.SetActive(true);
		_transPageCur.localScale = Vector3.zero;
		_transPageCur.gameObject.SetActive(true);
		m_isMoving = true;
		// Lerp by deltaTime only approaches 1.55 and never reaches it, so the loop exits once the
		// right object passes 1.08. By then the scales, growing 3.21 per second, reached one after
		// about 0.31 seconds.
		while (mh_objRight.position.x <= 1.08f)
		{
			mh_objTop.position = Vector3.Lerp(mh_objTop.position, new Vector3(0, 1.55f, mh_objTop.position.z), Time.deltaTime);
			mh_objRight.position = Vector3.Lerp(mh_objRight.position, new Vector3(1.55f, 0, mh_objRight.position.z), Time.deltaTime);
			mh_objDown.position = Vector3.Lerp(mh_objDown.position, new Vector3(0, -1.55f, mh_objDown.position.z), Time.deltaTime);
			mh_objLeft.position = Vector3.Lerp(mh_objLeft.position, new Vector3(-1.55f, 0, mh_objLeft.position.z), Time.deltaTime);
			mh_transPagePanel.localScale=Vector3.MoveTowards(mh_transPagePanel.localScale, Vector3.one, Time.deltaTime*3.21f);
			_transPageCur.localScale=Vector3.MoveTowards(_transPageCur.localScale, Vector3.one, Time.deltaTime*3.21f);
			yield return null;
		}
		// Snaps both scales to one in case the loop ended before MoveTowards finished.
		mh_transPagePanel.localScale = Vector3.one;
		_transPageCur.localScale = Vector3.one;
		m_isMoving = false;
	}

	/// <summary>
	/// Started by name like Forword, so the string must match this method.
	/// </summary>
	IEnumerator Back(Transform _transPageCur)
	{

		m_isMoving = true;
		// At 1.34 units per second, the right object needs about 0.8 seconds from 1.08 to get
		// below 0.01. The scales, shrinking 3.21 per second, hit zero much sooner.
		while (mh_objRight.position.x >= 0.01f)
		{
			mh_objTop.position = Vector3.MoveTowards(mh_objTop.position, new Vector3(0, 0, mh_objTop.position.z), Time.deltaTime * 1.34f);
			mh_objRight.position = Vector3.MoveTowards(mh_objRight.position, new Vector3(0, 0, mh_objRight.position.z), Time.deltaTime * 1.34f);
			mh_objDown.position = Vector3.MoveTowards(mh_objDown.position, new Vector3(0, 0, mh_objDown.position.z), Time.deltaTime * 1.34f);
			mh_objLeft.position = Vector3.MoveTowards(mh_objLeft.position, new Vector3(0, 0, mh_objLeft.position.z), Time.deltaTime * 1.34f);
			mh_transPagePanel.localScale = Vector3.MoveTowards(mh_transPagePanel.localScale, Vector3.zero, Time.deltaTime * 3.21f);
			_transPageCur.localScale = Vector3.MoveTowards(_transPageCur.localScale, Vector3.zero, Time.deltaTime * 3.21f);
			yield return null;
		}
		// Once the final scales are forced, the panel and page are hidden. The flag is cleared
		// before they are deactivated.
		mh_transPagePanel.localScale = Vector3.zero;
		_transPageCur.localScale = Vector3.zero;
		m_isMoving = false;
		mh_transPagePanel.localScale = Vector3.zero;
		mh_transPagePanel.gameObject.SetActive(false);
		_transPageCur.localScale = Vector3.zero;
		_transPageCur.gameObject.SetActive(false);
	}
	

}
