/*
 * Calls a static method of one of the ad plugin's Java classes, passing the current Unity
 * activity first and the given arguments after it.
 */
using UnityEngine;

namespace Ralvoro.Admob {
	public class AdmobPlugin {

		public static void f_CallStatic(string _javaClass, string _method, params object[] _args){

			AndroidJavaClass jc = new AndroidJavaClass ( "com.unity3d.player.UnityPlayer" );
			AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject> ( "currentActivity" );

			AndroidJavaClass jInfo = new AndroidJavaClass (_javaClass);

			object[] args = new object[_args.Length + 1];
			args[0] = activity;
			_args.CopyTo(args, 1);
			jInfo.CallStatic (_method, args);
			jInfo.Dispose();
			activity.Dispose();
			jc.Dispose();
		}
	}
}
