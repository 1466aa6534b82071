/*
 * Passes start and stop requests for an animation out as events; the view itself holds no
 * animation state.
 */
using System;
using Xamarin.Forms;

namespace GarraZo
{
	public class SCGifImageView : View
	{
		public event EventHandler StartAnimationEvent;

		public event EventHandler StopAnimationEvent;

		public void StartAnimation() => StartAnimationEvent?.Invoke(this, EventArgs.Empty);

		public void StopAnimation() => StopAnimationEvent?.Invoke(this, EventArgs.Empty);
	}
}
