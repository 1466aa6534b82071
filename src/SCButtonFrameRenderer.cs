/*
 * Renders SCButtonFrame on Android with the fixed button_frame background, set on each element
 * change; it has only a parameterless constructor and handles no events.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GarraZo.SCButtonFrame), typeof(GarraZo.Droid.Library.SCButtonFrameRenderer))]

namespace GarraZo.Droid.Library
{
	public class SCButtonFrameRenderer : VisualElementRenderer<SCButtonFrame>
	{
		public SCButtonFrameRenderer()
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCButtonFrame> e)
		{
            base.OnElementChanged(e);

			SetBackgroundResource(Resource.Drawable.button_frame);
        }
    }
}
