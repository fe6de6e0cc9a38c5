/*
 * Stand-in for the maker's analytics client (no analytics service here): keeps each hit in order
 * in s_hits and prints it.
 */
using System.Collections.Generic;
using UnityEngine;

public class GAB
{
	public static readonly List<string> s_hits = new List<string>();

	private static void f_Hit(string _hit)
	{
		s_hits.Add(_hit);
		Debug.Log("GAB " + _hit);
	}

	public static void f_Track_Session(bool _start) { f_Hit("session " + (_start ? "start" : "end")); }

	public static void f_Track_ScreenMain() { f_Hit("screen main"); }

	public static void f_Track_Event(GAB_Event _event) { f_Hit("event " + _event); }

	public static void f_Track_Transaction(GAB_Transaction _transaction) { f_Hit("transaction " + _transaction); }
}

public class GAB_Event
{
	public enum Category { GoTo, Buy }

	public enum ActionGoTo { AssessSite, AssessGame, AssessGoogle }

	private readonly string m_text;

	public GAB_Event(Category _category, ActionGoTo _action, string _label, float _value)
		: this(_category, _action.ToString(), _label, _value) { }

	public GAB_Event(Category _category, string _action, string _label, float _value)
	{
		m_text = _category + " " + _action + " " + _label + " " + _value;
	}

	public override string ToString() { return m_text; }
}

public class GAB_Transaction
{
	private readonly string m_text;

	public GAB_Transaction(string _id, string _title, string _price, string _tax, string _shipping, string _currency)
	{
		m_text = string.Join(" ", _id, _title, _price, _tax, _shipping, _currency);
	}

	public override string ToString() { return m_text; }
}
