/*
 * Renders SCFrame on Android with a background taken from one of two drawable sets, chosen by the
 * running app's CurrentAppName. The Display app gets the single-frame set, and every other value,
 * Unknown included, gets the double-frame set. OnElementChanged sets the resting background and
 * moves the Selected subscription from the old element to the new one. NewElement_Selected then
 * switches between the resting drawable and the "on" drawable of the same set each time a
 * selection state arrives.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GarraZo.SCFrame), typeof(GarraZo.Droid.Library.CustomFrameRenderer))]

namespace GarraZo.Droid.Library
{
	public class CustomFrameRenderer : VisualElementRenderer<SCFrame>
	{
		public CustomFrameRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCFrame> e)
		{
            base.OnElementChanged(e);

			var currentAppName = ((App)Xamarin.Forms.Application.Current).CurrentAppName;
			if (currentAppName != App.AppName.Unknown && currentAppName == App.AppName.Display)
			{
				SetBackgroundResource(Resource.Drawable.custom_frame);
			}
			else
			{
				SetBackgroundResource(Resource.Drawable.custom_frame_double);
			}

			if (e.OldElement != null)
			{
				e.OldElement.Selected -= NewElement_Selected;
			}

			if (e.NewElement != null)
			{
				e.NewElement.Selected += NewElement_Selected;
			}
        }

		void NewElement_Selected(object sender, bool e)
		{
			var currentAppName = ((App)Xamarin.Forms.Application.Current).CurrentAppName;
			if (currentAppName != App.AppName.Unknown && currentAppName == App.AppName.Display)
			{
				if (e)
				{
					SetBackgroundResource(Resource.Drawable.custom_frame_on);
				}
				else
				{
					SetBackgroundResource(Resource.Drawable.custom_frame);
				}
			}
			else
			{
				if (e)
				{
					SetBackgroundResource(Resource.Drawable.custom_frame_on_double);
				}
				else
				{
					SetBackgroundResource(Resource.Drawable.custom_frame_double);
				}
            }
        }
    }
}
