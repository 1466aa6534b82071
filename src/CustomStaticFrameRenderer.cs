/*
 * Gives SCStaticFrame an "on" background on Android, chosen when the element changes. The Display
 * app gets the single-frame drawable, and any other CurrentAppName, Unknown included, gets the
 * double-frame drawable. No events are handled, so the choice is not revisited while the element
 * stays attached.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GarraZo.SCStaticFrame), typeof(GarraZo.Droid.Library.CustomStaticFrameRenderer))]

namespace GarraZo.Droid.Library
{
	public class CustomStaticFrameRenderer : VisualElementRenderer<SCStaticFrame>
	{
		public CustomStaticFrameRenderer()
		{
		}

		public CustomStaticFrameRenderer (Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCStaticFrame> e)
		{
            base.OnElementChanged(e);

			var currentAppName = ((App)Xamarin.Forms.Application.Current).CurrentAppName;
			if (currentAppName != App.AppName.Unknown && currentAppName == App.AppName.Display)
			{
				SetBackgroundResource(Resource.Drawable.custom_static_frame_on);
			}
			else
			{
				SetBackgroundResource(Resource.Drawable.custom_static_frame_on_double);
			}
        }
	}
}
