/*
 * Checks each renderer of the library through Platform.CreateRendererWithContext, reading back the
 * drawable names and canvas records that the stub Android views keep. Host starts the library once
 * in its static constructor, and the tests share its Context and App, so a test that sets
 * App.CurrentAppName or Build.VERSION.SdkInt changes state that later tests see; parallel runs are
 * turned off for the assembly for that reason. Most tests build an element, show it, change a
 * property of the element and assert what the native view shows next. One test runs the example
 * program as its own process and reads its output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using GarraZo;
using GarraZo.Droid.Library;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;
using AView = Android.Views.View;
using Process = System.Diagnostics.Process;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GarraZo.Droid.Library.Tests
{
	/// <summary>
	/// Starts the library once for all tests, as the example does.
	/// </summary>
	static class Host
	{
		/// <summary>
		/// Density 2 doubles each dp value, which is why the gauge test halves the pixel positions.
		/// </summary>
		public static readonly Context Context = new Context(2);
		public static readonly App App;

		static Host()
		{
			// Setup also loads the library, whose renderers Forms.Init then registers.
			SCDeviceManager.Instance.Setup();
			Forms.Init(Context);
			App = new App();
		}

		/// <summary>
		/// Casts either to the native view or to the renderer class, so that a test can reach
		/// Control.
		/// </summary>
		public static T Show<T>(VisualElement element) => (T)Platform.CreateRendererWithContext(element, Context);
	}

	/// <summary>
	/// Tests of each renderer and of the device manager, through the renderers that
	/// Platform.CreateRendererWithContext gives, with the rules that each rests on.
	/// </summary>
	public class LibraryTests
	{
		[Theory]
		[InlineData(App.AppName.Display, "custom_frame", "custom_frame_on", "custom_static_frame_on")]
		[InlineData(App.AppName.Unknown, "custom_frame_double", "custom_frame_on_double", "custom_static_frame_on_double")]
		public void FramesFollowTheAppNameAndTheSelection(App.AppName appName, string frame, string frameOn, string staticFrame)
		{
			// Set before the frame is shown; the theory runs once for each name, and the name
			// stays set for later tests.
			Host.App.CurrentAppName = appName;
			var element = new SCFrame();
			var view = Host.Show<AView>(element);
			Assert.Equal(frame, view.Background.Name);
			element.IsSelected = true;
			Assert.Equal(frameOn, view.Background.Name);
			// Clearing the selection must bring back the unselected drawable.
			element.IsSelected = false;
			Assert.Equal(frame, view.Background.Name);
			// Static frames follow the app name too, but not the selection.
			Assert.Equal(staticFrame, Host.Show<AView>(new SCStaticFrame()).Background.Name);
		}

		[Fact]
		public void FixedFramesShowTheirDrawable()
		{
			// This test leaves the app name as earlier tests set it, so these two drawables are
			// expected whatever that name is.
			Assert.Equal("custom_static_frame_on_big", Host.Show<AView>(new SCBigStaticFrame()).Background.Name);
			Assert.Equal("button_frame", Host.Show<AView>(new SCButtonFrame()).Background.Name);
		}

		[Fact]
		public void GaugeDrawsNotchesAndMovesThePointerByWholeNotches()
		{
			var gauge = new SCGaugeView();
			var view = Host.Show<AView>(gauge);
			var canvas = new Canvas();
			// 660 by 200 pixels at density 2.
			view.Layout(0, 0, 660, 200);
			view.Draw(canvas);

			// 33 lines, notches 0 to 32.
			Assert.Equal(33, canvas.Lines.Count);
			var x = canvas.Lines.Select(line => line.StartX).ToArray();
			Assert.Equal(36.96f, x[0], 0.01f);
			// Notch 1 is drawn 2 pixels wide, notches 5 and 27 are drawn 4 pixels wide.
			Assert.Equal(new[] { 2f, 4f, 4f }, new[] { 1, 5, 27 }.Select(i => canvas.Lines[i].StrokeWidth));
			// The positions are in dp: each pixel x divided by the density 2, in the order 0, 10,
			// 20, 30, 27.
			Assert.Equal(new[] { x[0], x[10], x[20], x[30], x[27] }.Select(position => position / 2), gauge.NotchesMainPositions);
			// Before Offset is set, the pointer's center, the mean of its left and right, is
			// within a pixel of notch 16.
			Assert.InRange((canvas.Bitmaps.Single().Destination.Left + canvas.Bitmaps[0].Destination.Right) / 2f, x[16] - 1, x[16] + 1);

			// 5.7 moves the pointer to notch 5, not 6: the fraction is dropped.
			gauge.Offset = 5.7;
			// The redraw clears the canvas first, so there are again 33 lines and one bitmap, not
			// twice as many.
			Assert.Equal(33, canvas.Lines.Count);
			Assert.InRange((canvas.Bitmaps.Single().Destination.Left + canvas.Bitmaps[0].Destination.Right) / 2f, x[5] - 1, x[5] + 1);
		}

		[Fact]
		public void GifPlaysOneFrameEach100MsLoopingAndStopsHidden()
		{
			var gif = new SCGifImageView();
			var view = Host.Show<AView>(gif);
			// Hidden until the animation starts.
			Assert.Equal(ViewStates.Invisible, view.Visibility);

			gif.StartAnimation();
			gif.StartAnimation();
			Thread.Sleep(1050);
			Assert.Equal(ViewStates.Visible, view.Visibility);
			// One timer is near frame11 by now; a second one would be near frame21.
			Assert.InRange(int.Parse(view.Background.Name.Substring(5)), 5, 13);
			// By about 5 s in all, a single timer has run past the last of the 45 frames and
			// wrapped round, so the number is low again.
			Thread.Sleep(4000);
			Assert.InRange(int.Parse(view.Background.Name.Substring(5)), 1, 13);

			gif.StopAnimation();
			Thread.Sleep(250);
			Assert.Equal(ViewStates.Invisible, view.Visibility);
			// Stopping both hides the view and resets it to the first frame.
			Assert.Equal("frame1", view.Background.Name);
		}

		[Fact]
		public void ImageViewShowsTheNamedDrawable()
		{
			var image = new SCImageView { ImageName = "switch_on" };
			var view = Host.Show<SCImageViewRenderer>(image).Control;
			Assert.Equal("switch_on", view.Drawable.Name);
			// FRECCIA in capitals still finds freccia.
			image.ImageName = "FRECCIA";
			Assert.Equal("freccia", view.Drawable.Name);
			image.ImageName = null;
			// A null name keeps the last drawable.
			Assert.Equal("freccia", view.Drawable.Name);
		}

		[Fact]
		public void SwitchButtonFlipsOnFingerUpOnly()
		{
			var element = new SCSwitchButton();
			var layout = Host.Show<SCSwitchButtonCustomRenderer>(element).Control;
			var image = (ImageView)layout.GetChildAt(0);
			// Child 0 shows the state and child 1 takes the touches.
			var button = layout.GetChildAt(1);

			button.DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
			// Finger down alone leaves the selection as it was.
			Assert.False(element.IsSelected);
			Assert.Equal("switch_off", image.Drawable.Name);
			button.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
			Assert.True(element.IsSelected);
			Assert.Equal("switch_on", image.Drawable.Name);
			// A second finger up flips the selection back.
			button.DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
			Assert.Equal("switch_off", image.Drawable.Name);
		}

		[Fact]
		public void SwitchOutlineFollowsTheToggle()
		{
			var element = new Xamarin.Forms.Switch();
			var control = Host.Show<CustomSwitchRenderer>(element).Control;
			// The thumb keeps one drawable; only the outline follows the toggle.
			Assert.Equal("switch_drawable", control.ThumbDrawable.Name);
			Assert.Equal("stroke_off", control.Background.Name);
			element.IsToggled = true;
			Assert.Equal("stroke", control.Background.Name);
			element.IsToggled = false;
			Assert.Equal("stroke_off", control.Background.Name);
		}

		[Fact]
		public void ProgressBarShowsTheProgressDrawable()
		{
			var control = Host.Show<CustomProgressBarRenderer>(new Xamarin.Forms.ProgressBar()).Control;
			Assert.Equal("progress_drawable", control.ProgressDrawable.Name);
		}

		[Fact]
		public void ExampleTurnsBluetoothOnThenIsKilledByTheShutdownRequest()
		{
			// Runs the example's dll with dotnet from this test's output folder, so it must be
			// built there.
			var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "GarraZo.Droid.Example.dll"))
			{
				RedirectStandardOutput = true,
			};
			using var example = Process.Start(start);
			// All output is read before WaitForExit, so a full output pipe cannot stall the child
			// while the test waits for it.
			var output = example.StandardOutput.ReadToEnd();
			example.WaitForExit();

			Assert.Contains("Bluetooth adapter on: False\nBluetooth adapter on: True\nShutdown requested\n", output);
			// The kill comes before the line after the shutdown request can be printed.
			Assert.DoesNotContain("Still running", output);
			// 137 is 128 plus 9: the code for a process ended by SIGKILL.
			Assert.Equal(137, example.ExitCode);
		}

		[Fact]
		public void DrawableHelperFindsIdsAndDrawables()
		{
			Assert.Equal(Resource.Drawable.freccia, DrawableHelper.GetResId("Freccia"));
			// A null name gives id 0 rather than throwing.
			Assert.Equal(0, DrawableHelper.GetResId(null));
			Assert.Equal("stroke", DrawableHelper.GetDrawable(Resource.Drawable.stroke, Host.Context).Name);

			// Lollipop takes the older path, in which a null context gives null; SdkInt is static,
			// so the finally block restores P for the other tests.
			Build.VERSION.SdkInt = BuildVersionCodes.Lollipop;
			try
			{
				Assert.Equal("stroke", DrawableHelper.GetDrawable(Resource.Drawable.stroke, Host.Context).Name);
				Assert.Null(DrawableHelper.GetDrawable(Resource.Drawable.stroke, null));
			}
			finally
			{
				Build.VERSION.SdkInt = BuildVersionCodes.P;
			}
		}
	}
}
