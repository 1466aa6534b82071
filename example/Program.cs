// The host's part: does for the library what Android and Xamarin.Forms do for the app, uses each
// renderer once and prints what it shows. It ends with a shutdown request, which kills it.
using System;
using System.Threading;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using GarraZo;
using GarraZo.Droid.Library;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

// The first Context made becomes Android.App.Application.Context, so this one must come first;
// density 2 doubles each dp value.
var context = new Context(2);
Forms.Init(context);
// Later lines switch CurrentAppName on this same app to show both sets of frame drawables.
var app = new App { CurrentAppName = App.AppName.Display };
GarraZo.Droid.Library.SCDeviceManager.Instance.Setup();
// Builds the renderer registered for the element, hands it the element, and returns that renderer
// as the native view.
AView Show(VisualElement element) => (AView)Platform.CreateRendererWithContext(element, context);

var frame = new SCFrame();
var frameView = Show(frame);
Console.WriteLine($"SCFrame, Display: {frameView.Background}");
// Only the element changes here, yet frameView's background changes, so the renderer follows
// selection after it is created.
frame.IsSelected = true;
Console.WriteLine($"SCFrame, Display, selected: {frameView.Background}");
// Switched before the next frames are shown, so they get the Unknown set.
app.CurrentAppName = App.AppName.Unknown;
var otherFrame = new SCFrame();
var otherFrameView = Show(otherFrame);
otherFrame.IsSelected = true;
Console.WriteLine($"SCFrame, Unknown app, selected: {otherFrameView.Background}; SCStaticFrame: {Show(new SCStaticFrame()).Background}");
// Set back to Display so the frames that follow get that set.
app.CurrentAppName = App.AppName.Display;
Console.WriteLine($"SCStaticFrame, Display: {Show(new SCStaticFrame()).Background}");
Console.WriteLine($"SCBigStaticFrame: {Show(new SCBigStaticFrame()).Background}; SCButtonFrame: {Show(new SCButtonFrame()).Background}");

var gauge = new SCGaugeView();
var gaugeView = Show(gauge);
var canvas = new Canvas();
// The 660 by 200 size is what the notch positions are worked out from, so Layout has to come
// before Draw.
gaugeView.Layout(0, 0, 660, 200);
// Draw keeps this canvas, and a later redraw clears it and draws onto it again.
gaugeView.Draw(canvas);
Console.WriteLine($"SCGaugeView: {canvas.Lines.Count} notches; positions {string.Join(", ", gauge.NotchesMainPositions)}; pointer {canvas.Bitmaps[0].Destination}");
// The pointer moves by whole notches: 5.7 lands on notch 5, and Bitmaps[0] is again the only
// pointer after the redraw.
gauge.Offset = 5.7;
Console.WriteLine($"SCGaugeView, offset 5.7: pointer {canvas.Bitmaps[0].Destination}");

var gif = new SCGifImageView();
var gifView = Show(gif);
gif.StartAnimation();
// Starting twice on purpose: the tests check that the frames still advance at the pace of one
// timer.
gif.StartAnimation();
// About four frames at one frame each 100 ms.
Thread.Sleep(450);
Console.WriteLine($"SCGifImageView, started twice: {gifView.Visibility}, {gifView.Background}");
gif.StopAnimation();
// The wait lets the stop land before the view is read; it is then hidden again.
Thread.Sleep(200);
Console.WriteLine($"SCGifImageView, stopped: {gifView.Visibility}, {gifView.Background}");

// Set before Show, so the renderer's first image comes from this name.
var image = new SCImageView { ImageName = "switch_on" };
var imageView = ((SCImageViewRenderer)Show(image)).Control;
Console.WriteLine($"SCImageView: {imageView.Drawable}");
// Names are matched without regard to case: Freccia gives the freccia drawable.
image.ImageName = "Freccia";
Console.WriteLine($"SCImageView, Freccia: {imageView.Drawable}");
// A null name leaves the last drawable in place.
image.ImageName = null;
Console.WriteLine($"SCImageView, null name: {imageView.Drawable}");

var switchButton = new SCSwitchButton();
var switchLayout = ((SCSwitchButtonCustomRenderer)Show(switchButton)).Control;
// Child 0 is the image that shows the state; child 1 is the button that takes the touches.
var switchImage = (ImageView)switchLayout.GetChildAt(0);
// Finger down alone changes nothing; the flip comes on finger up.
switchLayout.GetChildAt(1).DispatchTouchEvent(new MotionEvent(MotionEventActions.Down));
Console.WriteLine($"SCSwitchButton, finger down: {switchButton.IsSelected}, {switchImage.Drawable}");
switchLayout.GetChildAt(1).DispatchTouchEvent(new MotionEvent(MotionEventActions.Up));
Console.WriteLine($"SCSwitchButton, finger up: {switchButton.IsSelected}, {switchImage.Drawable}");

var toggle = new Xamarin.Forms.Switch();
var toggleView = ((CustomSwitchRenderer)Show(toggle)).Control;
Console.WriteLine($"Switch: thumb {toggleView.ThumbDrawable}, outline {toggleView.Background}");
// The outline moves from stroke_off to stroke with the toggle.
toggle.IsToggled = true;
Console.WriteLine($"Switch, toggled: outline {toggleView.Background}");
Console.WriteLine($"ProgressBar: {((CustomProgressBarRenderer)Show(new Xamarin.Forms.ProgressBar())).Control.ProgressDrawable}");

Console.WriteLine($"DrawableHelper: FRECCIA is id {DrawableHelper.GetResId("FRECCIA"):X}, a null name {DrawableHelper.GetResId(null)}, id {Resource.Drawable.stroke:X} is {DrawableHelper.GetDrawable(Resource.Drawable.stroke, context)}");

// The stub keeps one BluetoothManager, so this adapter is the one the library turns on.
var adapter = ((BluetoothManager)context.GetSystemService(Context.BluetoothService)).Adapter;
Console.WriteLine($"Bluetooth adapter on: {adapter.IsEnabled}");
// Raises the request that the Droid SCDeviceManager, set up above, answers by enabling the
// adapter.
GarraZo.SCDeviceManager.Instance.ActivateBluetooth();
Console.WriteLine($"Bluetooth adapter on: {adapter.IsEnabled}");
Console.WriteLine("Shutdown requested");
// The request kills this process, so the next line is never printed and the exit code is 137.
GarraZo.SCDeviceManager.Instance.Shutdown();
Console.WriteLine("Still running after a shutdown request");
