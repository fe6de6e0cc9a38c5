/*
 * Sets up, loads and shows the interstitial ad through the ad plugin's Java class. f_InterQuit
 * hands the app's exit to the plugin, which shows the ad and then quits.
 */
namespace Ralvoro.Admob.Inter {
	public class Inter {

		private const string M_JAVA_CLASS = "com.ralvoro.admob.Inter";

		public static void f_Init(string _interID){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "init", _interID);
		}

		public static void f_Load(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "load");
		}

		public static void f_Show(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "show");
		}

		public static void f_LoadAndShow(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "loadAndShow");
		}

		public static void f_InterQuit(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "interQuit");
		}
	}
}
