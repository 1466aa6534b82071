/*
 * Shows SCImageView on Android as a native ImageView scaled with CenterInside, whose picture is
 * the drawable named by the element's ImageName. OnElementChanged builds the ImageView for a new
 * element, moves the ImageNameChanged subscription, and loads the current image. The handler then
 * reloads the image on each name change. A resource id of 0, which GetResId returns for a null
 * name, leaves the previous image in place.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GarraZo.SCImageView), typeof(GarraZo.Droid.Library.SCImageViewRenderer))]

namespace GarraZo.Droid.Library
{
    public class SCImageViewRenderer : ViewRenderer<SCImageView, ImageView>
    {
		public SCImageViewRenderer()
		{
		}

		public SCImageViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCImageView> e)
		{
            base.OnElementChanged(e);

			if (e.NewElement != null)
			{
				e.NewElement.ImageNameChanged += NewElement_ImageNameChanged;

				var view = new ImageView(Context);
				view.SetScaleType(ImageView.ScaleType.CenterInside);
				SetNativeControl(view);
            }

			if (e.OldElement != null)
			{
				e.OldElement.ImageNameChanged -= NewElement_ImageNameChanged;
			}

			if (Control != null && Element != null)
			{
				var resId = DrawableHelper.GetResId(Element.ImageName);
				if (resId > 0)
				{
				    Control.SetImageDrawable(DrawableHelper.GetDrawable(resId, Context));
				}
			}
        }

		private void NewElement_ImageNameChanged(object sender, EventArgs e)
		{
			var resId = DrawableHelper.GetResId(Element.ImageName);
			if (resId > 0)
			{
				Control.SetImageDrawable(DrawableHelper.GetDrawable(resId, Context));
			}
		}
    }
}
