/*
 * Registers and starts a background service through a Java helper class, looking up the current
 * Unity activity on each call. f_ServiceInit passes that activity and the ID to registrationServ;
 * f_ServiceStart passes only the activity to startServ.
 */
using UnityEngine;

namespace Ralvoro.Service {
	public class Service {

		public static void f_ServiceInit(string _ServiceGameID){

			AndroidJavaClass jc = new AndroidJavaClass ( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ( "currentActivity" );

			AndroidJavaClass jInfo = new AndroidJavaClass ("com.ralvoro.service.StartService");
	
			jInfo.CallStatic("registrationServ", activity, _ServiceGameID); 
			jInfo.Dispose();
			activity.Dispose();
			jc.Dispose();
		}

		public static void f_ServiceStart(){

			AndroidJavaClass jc = new AndroidJavaClass ( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ( "currentActivity" );
			
			AndroidJavaClass jInfo = new AndroidJavaClass ("com.ralvoro.service.StartService");
			
			jInfo.CallStatic ("startServ", activity); 
			jInfo.Dispose();
			activity.Dispose();
			jc.Dispose();
		}

	}
}
