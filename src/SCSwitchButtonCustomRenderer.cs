/*
 * Draws SCSwitchButton on Android as a RelativeLayout holding two full-size children. The first is
 * an ImageView showing switch_on or switch_off, and the second is a transparent, textless Button
 * laid over it to catch touches. Lifting a finger off the button calls Element.OnNativeTap, and
 * the element's SelectedChanged event then updates the picture.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Button = Android.Widget.Button;
using RelativeLayout = Android.Widget.RelativeLayout;
using View = Android.Views.View;

[assembly: ExportRenderer(typeof(GarraZo.SCSwitchButton), typeof(GarraZo.Droid.Library.SCSwitchButtonCustomRenderer))]

namespace GarraZo.Droid.Library
{
    public class SCSwitchButtonCustomRenderer : ViewRenderer<SCSwitchButton, RelativeLayout>
    {
		private Button ControlButton { get; set; }

		private ImageView BackgroundView { get; set; }

		public SCSwitchButtonCustomRenderer()
		{
		}

		public SCSwitchButtonCustomRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCSwitchButton> e)
		{
            base.OnElementChanged(e);

			if (e.OldElement != null)
			{
				e.OldElement.SelectedChanged -= Element_SelectedChanged;
			}

			// A fresh layout is built on every element change, even when the new element is null,
			// and SetNativeControl makes it Control, so the block below always runs.
			var view = new RelativeLayout(Context);
			SetNativeControl(view);

			if (Control != null)
			{
				BackgroundView = new ImageView(Context);
				BackgroundView.SetImageDrawable(DrawableHelper.GetDrawable(Resource.Drawable.switch_off, Context));
                BackgroundView.SetScaleType(ImageView.ScaleType.CenterInside);

                var layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				BackgroundView.LayoutParameters = layoutParams;
				Control.AddView(BackgroundView);

				ControlButton = new Button(Context);
				ControlButton.SetBackgroundColor(Android.Graphics.Color.Transparent);
				ControlButton.Text = "";
				layoutParams = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				ControlButton.LayoutParameters = layoutParams;
				ControlButton.Touch += ControlButton_Touch;
				// Added after the image, so the button sits on top and receives the touches.
				Control.AddView(ControlButton);
			}

			if (Element != null)
			{
				// Each attached element is reset to unselected, matching the switch_off picture
				// loaded above.
				Element.IsSelected = false;
				Element.SelectedChanged += Element_SelectedChanged;
			}
        }

		private void ControlButton_Touch(object sender, View.TouchEventArgs e)
		{
			if (Control != null && Element != null)
			{
				// Only the Up action counts, so one press gives one tap however many Down or Move
				// events come first.
				if (e.Event.Action == MotionEventActions.Up)
				{
					Element.OnNativeTap();
				}
			}
		}

        private void Element_SelectedChanged(object sender, EventArgs e)
		{
			if (Element.IsSelected)
			{
				BackgroundView.SetImageDrawable(DrawableHelper.GetDrawable(Resource.Drawable.switch_on, Context));
			}
			else
			{
				BackgroundView.SetImageDrawable(DrawableHelper.GetDrawable(Resource.Drawable.switch_off, Context));
			}
		}

    }
}
