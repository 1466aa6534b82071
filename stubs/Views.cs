// Stand-in for Mono.Android: the views and widgets that the renderers build. Layout, Draw and
// DispatchTouchEvent are what the screen does with a view.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
	public enum ViewStates
	{
		Visible,
		Invisible,
		Gone,
	}

	[Flags]
	public enum GravityFlags
	{
		CenterHorizontal = 1,
	}

	public enum MotionEventActions
	{
		Down,
		Up,
	}

	public class MotionEvent
	{
		public MotionEvent(MotionEventActions action)
		{
			Action = action;
		}

		public MotionEventActions Action { get; }
	}

	public class View
	{
		Canvas lastCanvas;

		public View(Context context)
		{
			Context = context;
		}

		public event EventHandler<TouchEventArgs> Touch;

		public Context Context { get; }

		public Resources Resources => Context.Resources;

		public Drawable Background { get; set; }

		public ViewStates Visibility { get; set; }

		public int Width { get; private set; }

		public int Height { get; private set; }

		public ViewGroup.LayoutParams LayoutParameters { get; set; }

		public void SetBackgroundResource(int resid) => Background = Resources.GetDrawable(resid);

		public void SetBackgroundColor(Color color) => Background = new Drawable($"#{color.Argb:X8}");

		public void Layout(int l, int t, int r, int b)
		{
			int oldw = Width, oldh = Height;
			Width = r - l;
			Height = b - t;
			// Called even when the size is unchanged, unlike Android, which calls OnSizeChanged
			// only on a change.
			OnSizeChanged(Width, Height, oldw, oldh);
		}

		public void Draw(Canvas canvas)
		{
			lastCanvas = canvas;
			OnDraw(canvas);
		}

		/// <summary>
		/// Draws the view again on the canvas that it was last drawn on, cleared first.
		/// </summary>
		public void Invalidate()
		{
			// Redraws at once, inside this call, where Android only schedules a later draw on the
			// UI thread.
			if (lastCanvas != null)
			{
				lastCanvas.Clear();
				Draw(lastCanvas);
			}
		}

		public bool DispatchTouchEvent(MotionEvent e)
		{
			Touch?.Invoke(this, new TouchEventArgs(e));
			// Always reports the event as handled, whether or not any handler is attached.
			return true;
		}

		protected virtual void OnDraw(Canvas canvas)
		{
		}

		protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
		{
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs(MotionEvent e)
			{
				Event = e;
			}

			public MotionEvent Event { get; }
		}
	}

	public class ViewGroup : View
	{
		readonly List<View> children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		public int ChildCount => children.Count;

		public void AddView(View child) => children.Add(child);

		public View GetChildAt(int index) => children[index];

		public class LayoutParams
		{
			public const int MatchParent = -1;

			public LayoutParams(int width, int height)
			{
				Width = width;
				Height = height;
			}

			public int Width { get; }
			public int Height { get; }
		}
	}
}

namespace Android.Widget
{
	using Android.Views;

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		public Drawable Drawable { get; private set; }

		public void SetImageDrawable(Drawable drawable) => Drawable = drawable;

		/// <summary>
		/// Nothing here draws pixels, so the scale type changes nothing.
		/// </summary>
		public void SetScaleType(ScaleType scaleType)
		{
		}

		public enum ScaleType
		{
			CenterInside,
		}
	}

	public class Button : View
	{
		public Button(Context context) : base(context)
		{
		}

		public string Text { get; set; }
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context)
		{
		}

		public new class LayoutParams : ViewGroup.LayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}
		}
	}

	public class Switch : Button
	{
		public Switch(Context context) : base(context)
		{
		}

		public Drawable ThumbDrawable { get; set; }

		public GravityFlags Gravity { get; set; }

		public string TextOn { get; set; }

		public string TextOff { get; set; }

		public int SwitchMinWidth { get; set; }

		public int SwitchPadding { get; set; }
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context) : base(context)
		{
		}

		public Drawable ProgressDrawable { get; set; }
	}
}
