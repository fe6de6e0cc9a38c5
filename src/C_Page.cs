/*
 * Inspector data for a page: its root transform, its enum identity and its icon sprite.
 */
using UnityEngine;

public class C_Page : MonoBehaviour
{
	public Transform mh_transObj;
	public C_Enums.PageName me_pageName;
	public Sprite m_icon;
}
