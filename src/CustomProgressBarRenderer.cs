/*
 * Gives all Xamarin.Forms ProgressBar elements on Android a custom progress drawable, loaded
 * through DrawableHelper after the base renderer builds the native control; when Control is null,
 * nothing changes.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.ProgressBar), typeof(GarraZo.Droid.Library.CustomProgressBarRenderer))]

namespace GarraZo.Droid.Library
{
	public class CustomProgressBarRenderer : ProgressBarRenderer
	{
		public CustomProgressBarRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<ProgressBar> e)
		{
            base.OnElementChanged(e);

			if (Control != null)
			{
                Control.ProgressDrawable = DrawableHelper.GetDrawable(Resource.Drawable.progress_drawable, Context);
            }
        }
	}
}
