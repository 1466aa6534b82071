/*
 * Draws a gauge for SCGaugeView on Android: 33 vertical notches, with an arrow bitmap centred on
 * the notch at NotchIndex. OnElementChanged sets the background and subscribes to OffsetChanged.
 * Its handler stores the new notch and calls Invalidate, so OnDraw recomputes the whole layout on
 * each redraw. While drawing, the x positions of five marked notches are collected and handed back
 * to the element through NotchesPositions.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Rect = Android.Graphics.Rect;

[assembly: ExportRenderer(typeof(GarraZo.SCGaugeView), typeof(GarraZo.Droid.Library.CustomGaugeViewRenderer))]

namespace GarraZo.Droid.Library
{
	public class CustomGaugeViewRenderer : VisualElementRenderer<SCGaugeView>
	{
		private Rectangle GaugeRect;
        Paint paint = new Paint();

        /// <summary>
        /// Index of the notch under the arrow; it starts at 16, the middle of notches 0 to 32.
        /// </summary>
        int NotchIndex = 16;
		/// <summary>
		/// Slots 0 to 3 get notches 0, 10, 20 and 30 and slot 4 gets notch 27, all divided by
		/// screen density.
		/// </summary>
		float[] NotchesMainPosition = new float[5];
        bool ShouldNotify = true;

		public CustomGaugeViewRenderer()
		{
		}

		public CustomGaugeViewRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<SCGaugeView> e)
		{
            base.OnElementChanged(e);

			SetBackgroundResource(Resource.Drawable.custom_gauge_view);
			paint.Color = Android.Graphics.Color.Black;
			paint.StrokeWidth = 4;

			if (e.NewElement != null)
			{
				e.NewElement.OffsetChanged += NewElement_OffsetChanged;
			}

			if (e.OldElement != null)
			{
				e.OldElement.OffsetChanged -= NewElement_OffsetChanged;
			}
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            // Side margin is 3% of the width plus the frame thickness; the space left between the
            // two margins is split into 33 equal cells, and starting half a cell in centres each
            // notch in its cell.
            var space = (this.Width * 0.03f) + Context.Resources.GetDimension(Resource.Dimension.frame_static_double);
            var notchesWidth = Width - (space * 2);
            float step = Height / 2;
            var notchStep = notchesWidth / 33;
            var x = space + notchStep / 2;
            var y = Context.Resources.GetDimension(Resource.Dimension.frame_static_double) + 2;
            GaugeRect = new Rectangle(x, y, notchesWidth, Height);

            int posIndex = -1;
            for (int i = 0 ; i < 33 ; i++)
            {
                // The step value is the line's end y. Plain notches end at Height/6, every fifth
                // at Height/4 and every tenth at Height/3; for Height 120 that gives 20, 30 and
                // 40.
                step = Height / 6;

                paint.StrokeWidth = Context.Resources.GetDimension(Resource.Dimension.notche_width);
                if (i % 5 == 0)
                {
                    paint.StrokeWidth = Context.Resources.GetDimension(Resource.Dimension.notche_big_width);
                    step = Height / 4;
                }

                if (i % 10 == 0)
                {
                    step = Height / 3;
					posIndex++;

                    NotchesMainPosition[posIndex] = x / Resources.DisplayMetrics.Density;
                }

				// Notch 27 runs down to the bottom frame and is drawn thick, marking a fifth
				// position.
				if (i == 27)
				{
                    step = Height - Context.Resources.GetDimension(Resource.Dimension.frame_static_double);
					paint.StrokeWidth = Context.Resources.GetDimension(Resource.Dimension.notche_big_width);
                    NotchesMainPosition[4] = x / Resources.DisplayMetrics.Density;
				}

				paint.Color = Android.Graphics.Color.Black;
                canvas.DrawLine(x, y, x, step, paint);

                x += notchStep;
            }

            Element.NotchesPositions(NotchesMainPosition);

            // This is the same centre formula as x in the loop, so the arrow lines up with notch
            // NotchIndex.
            var centerX = NotchIndex * notchStep + space + notchStep / 2;

            var bmp = BitmapFactory.DecodeResource(Context.Resources, Resource.Drawable.freccia);
            var src = new Rect(0, 0, bmp.Width - 1, bmp.Height - 1);
            var imageH = (int)(this.Height * 0.6);
            var imageW = imageH * 0.63;
			// The arrow is 60% of the view height and 0.63 times that wide, and its bottom sits
			// two frame thicknesses above the view's bottom.
			var dst = new Rect((int)(centerX - (imageW / 2)), Height - imageH - (int)Context.Resources.GetDimension(Resource.Dimension.frame_static_double) * 2, (int)(centerX + (imageW / 2)), Height - (int)Context.Resources.GetDimension(Resource.Dimension.frame_static_double) * 2);
			canvas.DrawBitmap(bmp, src, dst, paint);
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            ShouldNotify = true;
            base.OnSizeChanged(w, h, oldw, oldh);
        }

        private void NewElement_OffsetChanged(object sender, SCGaugeView.SCGaugeEventArgs e)
        {
			// The offset is truncated, not clamped, so a value outside 0 to 32 puts the arrow
			// beyond the notches.
			NotchIndex = (int)e.Offset;
            ShouldNotify = false;
            Invalidate();
		}
    }
}
