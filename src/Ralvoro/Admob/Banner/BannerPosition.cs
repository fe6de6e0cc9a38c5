/*
 * Where the ad banner stands on the screen. The plugin takes the position as its integer value.
 */
namespace Ralvoro.Admob.Banner {
	public class BannerPosition {
		public enum PositionType {
			DownCenter
		};
	}
}
