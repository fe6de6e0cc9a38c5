/*
 * Sets up, moves, shows, hides and refreshes the ad banner through the ad plugin's Java class.
 */
namespace Ralvoro.Admob.Banner {
	public class Banner {

		private const string M_JAVA_CLASS = "com.ralvoro.admob.Banner";

		public static void f_Init(string _bannerID, int _position, float _offsetX, float _offsetY){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "init", _bannerID, _position, _offsetX, _offsetY);
		}

		public static void f_Position(int _position, float _offsetX, float _offsetY){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "position", _position, _offsetX, _offsetY);
		}

		public static void f_Show(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "show");
		}

		public static void f_Hide(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "hide");
		}

		public static void f_Refresh(){
			AdmobPlugin.f_CallStatic(M_JAVA_CLASS, "refresh");
		}
	}
}
