/*
 * Static drawable lookups: GetDrawable loads a drawable by id through Resources up to Lollipop and
 * through Context.GetDrawable after that. GetResId finds a lowercased name's id by reflection over
 * Resource.Drawable and returns 0 for null.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;

namespace GarraZo.Droid.Library
{
    public class DrawableHelper
    {
		public static Drawable GetDrawable(int resourceId, Context context)
		{
			if (Build.VERSION.SdkInt <= BuildVersionCodes.Lollipop)
			{
				if (context != null)
				{
					return context.Resources.GetDrawable(resourceId);
				}
			}
			else
			{
				return context.GetDrawable(resourceId);
			}
			return null;
		}

		public static int GetResId(string resName)
		{
			if (resName != null)
			{
                return (int)typeof(Resource.Drawable).GetField(resName.ToLower()).GetValue(null);
			}

			return 0;
		}
    }
}
