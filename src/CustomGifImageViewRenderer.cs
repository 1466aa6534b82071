using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(GarraZo.SCGifImageView), typeof(GarraZo.Droid.Library.CustomGifImageViewRenderer))]

namespace GarraZo.Droid.Library
{
	/// <summary>
	/// Plays drawables frame1 to frame45 as the background, one every 100 ms, looping until a stop
	/// request, and stays hidden while stopped.
	/// </summary>
	public class CustomGifImageViewRenderer : VisualElementRenderer<SCGifImageView>
	{
		protected List<string> ImageList;
		public bool IsPlaying { get; protected set; }

		private int Index { get; set; }

		private int Run { get; set; }

		public CustomGifImageViewRenderer()
		{
		}

		public CustomGifImageViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCGifImageView> e)
		{
            base.OnElementChanged(e);

			if (e.NewElement != null)
			{
				IsPlaying = false;
				Index = -1;

				// The frame names are 1-based and must exist as Resource.Drawable fields.
				ImageList = new List<string>(45);
				for (int i = 1 ; i <= 45 ; i++)
				{
					ImageList.Add($"frame{i}");
				}

                Visibility = ViewStates.Invisible;
				e.NewElement.StartAnimationEvent += NewElement_StartAnimationEvent;
				e.NewElement.StopAnimationEvent += NewElement_StopAnimationEvent;
			}

			if (e.OldElement != null)
			{
				e.OldElement.StartAnimationEvent -= NewElement_StartAnimationEvent;
				e.OldElement.StopAnimationEvent -= NewElement_StopAnimationEvent;
			}
        }

		private void NewElement_StartAnimationEvent(object sender, EventArgs e)
		{
			// The IsPlaying check stops a second start from running another timer at the same
			// time.
			if (ImageList != null && ImageList.Count > 0 && !IsPlaying)
			{
				IsPlaying = true;
				Index = 0;
				Visibility = ViewStates.Visible;
				int run = ++Run;

				// The timer keeps firing while the callback returns true. Setting IsPlaying to
				// false, or a later start, ends it on the next tick.
				Device.StartTimer(TimeSpan.FromMilliseconds(100), () =>
				{
					// A stop since the last tick leaves frame1 in place and ends the timer; so does a
					// start since then, whose own timer takes over.
					if (!IsPlaying || run != Run)
					{
						return false;
					}

					Index += 1;
					if (ImageList != null && ImageList.Count > 0)
					{
						// After frame45 the index wraps back to frame1.
						if (Index >= ImageList.Count)
						{
							Index = 0;
						}
					}
					else
					{
						IsPlaying = false;
					}

					SetBackgroundResource(DrawableHelper.GetResId(ImageList[Index]));

					return IsPlaying;
				});
			}
		}

		private void NewElement_StopAnimationEvent(object sender, EventArgs e)
		{
			IsPlaying = false;
			// Resetting to frame1 means the next start begins from the first image.
			Index = 0;
			Visibility = ViewStates.Invisible;
			if (ImageList != null && ImageList.Count > 0)
			{
				SetBackgroundResource(DrawableHelper.GetResId(ImageList[0]));
			}
		}
	}
}
