/*
 * Enums shared by the view code: the page cycle used for paging, the kinds of clickable button,
 * and the languages whose ordinals index the view's lists.
 */
using UnityEngine;


public class C_Enums
{
    /// <summary>
    /// Paging steps through number to color and wraps around; empty is outside that cycle.
    /// </summary>
    public enum PageName
    {
        number,
        music,
        ferma,
        instrument,
        color,
        empty
    }

    public enum ButtonType
    {
        exit,
        rateRalvoro,
        rateGoogle,
        admob,
        goLang,
        stepLeft,
        stepRight
    }

	/// <summary>
	/// C_View casts list indexes to Lang, so reordering members remaps sprites and stages.
	/// </summary>
	public enum Lang
	{
		kitay,
		dansk,
		en,
		fins,
		frans,
		ger,
		grek,
		indi,
		ital,
		japon,
        gol,
        norw,
        pols,
        port,
        rum,
		ru,
		isp,
        swed, // швед
		turk,
		arab,
		ua,
	}
}
