/*
 * Callback types for dispatcher listeners: one takes no arguments, the other receives a CEvent.
 */
using UnityEngine;

namespace Ralvoro.Google.Billing
{
	public delegate void EventHandlerFunction ();
	
	public delegate void DataEventHandlerFunction (CEvent e);
}
