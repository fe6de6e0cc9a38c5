/*
 * Shows a short Android notice by passing the current activity, the message and the duration's
 * integer value (0 short, 1 long) to a Java notification class. The one-argument overload uses the
 * short duration.
 */
using UnityEngine;

namespace Ralvoro.Notification.Toast {
	public class Toast {
		public enum DurationShow {
			LENGTH_SHORT = 0,
			LENGTH_LONG = 1
		};
	
		public static void f_ToastShow(string _message){
			f_ToastShow(_message, DurationShow.LENGTH_SHORT);
		}
		
		public static void f_ToastShow(string _message, DurationShow _duration){
			AndroidJavaClass jc = new AndroidJavaClass 
				( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
			
			AndroidJavaClass jInfo = new AndroidJavaClass ("com.ralvoro.notifications.Notifications");
			
			jInfo.CallStatic ("show", activity, _message, (int)_duration);
			jInfo.Dispose();
			activity.Dispose();
			jc.Dispose();
		}
	}
}
