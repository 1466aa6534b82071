/*
 * Restyles all Xamarin.Forms Switch elements on Android. It gives them a custom thumb drawable,
 * clears the on/off text, width minimum and padding, and sets an outline background that follows
 * the toggled state. OnElementChanged picks the first outline from IsToggled and subscribes to
 * Toggled, and Element_Toggled swaps between the on and off outlines afterward.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Switch), typeof(GarraZo.Droid.Library.CustomSwitchRenderer))]

namespace GarraZo.Droid.Library
{
    public class CustomSwitchRenderer : SwitchRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);

			// Unsubscribing first keeps a replaced Switch from still changing this control's
			// outline.
			if (e.OldElement != null)
			{
				e.OldElement.Toggled -= Element_Toggled;
			}

			if (Control != null)
			{
				Control.ThumbDrawable = DrawableHelper.GetDrawable(Resource.Drawable.switch_drawable, Context);
				// This starts with the outline of the current state, and Element_Toggled changes it later.
				Control.Background = DrawableHelper.GetDrawable(Element?.IsToggled == true ? Resource.Drawable.stroke : Resource.Drawable.stroke_off, Context);

				Control.Gravity = GravityFlags.CenterHorizontal;
				Control.TextOn = "";
				Control.TextOff = "";
				Control.SwitchMinWidth = 0;
				Control.SwitchPadding = 0;

				// The subscription is only made when a native control exists.
				if (Element != null)
				{
					Element.Toggled += Element_Toggled;
				}
			}
        }

		private void Element_Toggled(object sender, ToggledEventArgs e)
		{
			if (Control != null)
			{
				if (e.Value)
				{
					Control.Background = DrawableHelper.GetDrawable(Resource.Drawable.stroke, Context);
				}
				else
				{
					Control.Background = DrawableHelper.GetDrawable(Resource.Drawable.stroke_off, Context);
				}
			}
		}
    }
}
