/*
 * Holds the four icon bitmaps of the live map screen as static properties decoded from drawable
 * resources. They stay null until InitFrgLiveMap runs, and each later call decodes all four again
 * and replaces the previous objects.
 */
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace zenroVia { 
	public class sBitmapDrawables   {
		// frgLiveMap
		public static BitmapDrawable frgLiveMap_lockMap {get;set;}
		public static BitmapDrawable frgLiveMap_unlockMap { get; set; }
		public static BitmapDrawable frgLiveMap_showOnSat { get; set; }
		public static BitmapDrawable frgLiveMap_showOnMap { get; set; }
		public static void InitFrgLiveMap () {
			frgLiveMap_lockMap = new BitmapDrawable(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.lock_map));
			frgLiveMap_unlockMap = new BitmapDrawable(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.unlock_map));
			frgLiveMap_showOnMap = new BitmapDrawable(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.showOnMap));
			frgLiveMap_showOnSat = new BitmapDrawable(BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.showOnSat));
		}
	}
}
