/*
 * Paints SCBigStaticFrame on Android with one fixed drawable background, set whenever the element
 * changes; no events are handled, so that background never changes afterward.
 */
using Android.Content;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GarraZo.SCBigStaticFrame), typeof(GarraZo.Droid.Library.CustomBigStaticFrameRenderer))]

namespace GarraZo.Droid.Library
{
	public class CustomBigStaticFrameRenderer : VisualElementRenderer<SCBigStaticFrame>
	{
		public CustomBigStaticFrameRenderer()
		{
		}

		public CustomBigStaticFrameRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCBigStaticFrame> e)
		{
            base.OnElementChanged(e);

            SetBackgroundResource(Resource.Drawable.custom_static_frame_on_big);
        }
	}
}
