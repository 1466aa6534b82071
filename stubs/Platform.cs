// Stand-in for Xamarin.Forms.Platform.Android: what the platform does at start, and the renderer
// bases that the library builds on. Xamarin.Forms' own Registrar finds each renderer.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Xamarin.Forms.Internals;
using AProgressBar = Android.Widget.ProgressBar;
using ASwitch = Android.Widget.Switch;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ExportRendererAttribute : HandlerAttribute
	{
		public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
		{
		}
	}

	public static class Forms
	{
		public static Context Context { get; private set; }

		public static void Init(Context activity)
		{
			Context = activity;
			Device.PlatformServices = new PlatformServices();
			DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResourcesProvider());
			Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
		}

		class SystemResourcesProvider : ISystemResourcesProvider
		{
			public IResourceDictionary GetSystemResources() => new ResourceDictionary();
		}

		class PlatformServices : IPlatformServices
		{
			public bool IsInvokeRequired => false;

			public string RuntimePlatform => Device.Android;

			public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

			/// <summary>
			/// Runs the action at once on the calling thread, where Xamarin.Forms on Android posts
			/// it to the main thread.
			/// </summary>
			public void BeginInvokeOnMainThread(Action action) => action();

			public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

			/// <summary>
			/// Calls back at each interval while the callback returns true.
			/// </summary>
			public void StartTimer(TimeSpan interval, Func<bool> callback) => new Thread(() =>
			{
				// Unlike Xamarin.Forms on Android, which calls back on the main thread, this stub
				// calls back on its own background thread, one thread for each timer.
				do
				{
					Thread.Sleep(interval);
				}
				while (callback());
			}) { IsBackground = true }.Start();

			/// <summary>
			/// These throw NotSupportedException in this stub, where the Android platform services
			/// of Xamarin.Forms give results.
			/// </summary>
			public Ticker CreateTicker() => throw new NotSupportedException();
			public string GetHash(string input) => throw new NotSupportedException();
			public string GetMD5Hash(string input) => throw new NotSupportedException();
			public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => throw new NotSupportedException();
			public Color GetNamedColor(string name) => throw new NotSupportedException();
			public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
			public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
			public void OpenUriAction(Uri uri) => throw new NotSupportedException();
			public void QuitApplication() => throw new NotSupportedException();
			public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
		}
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public interface IVisualElementRenderer : IRegisterable
	{
		void SetElement(VisualElement element);
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs(TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }

		public TElement NewElement { get; }
	}

	public static class Platform
	{
		/// <summary>
		/// Makes the renderer that the Registrar holds for the element, and hands it the element.
		/// </summary>
		public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
		{
			var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, context);
			renderer.SetElement(element);
			return renderer;
		}
	}

	public class VisualElementRenderer<TElement> : AViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		public VisualElementRenderer() : this(Forms.Context)
		{
		}

		public VisualElementRenderer(Context context) : base(context)
		{
		}

		public TElement Element { get; private set; }

		public void SetElement(VisualElement element)
		{
			var oldElement = Element;
			Element = (TElement)element;
			OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
		}

		protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
		{
		}
	}

	public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
	{
		public ViewRenderer()
		{
		}

		public ViewRenderer(Context context) : base(context)
		{
		}

		public TNativeView Control { get; private set; }

		protected void SetNativeControl(TNativeView control)
		{
			Control = control;
			AddView(control);
		}
	}

	public class ProgressBarRenderer : ViewRenderer<ProgressBar, AProgressBar>
	{
		public ProgressBarRenderer(Context context) : base(context)
		{
		}

		protected override void OnElementChanged(ElementChangedEventArgs<ProgressBar> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				SetNativeControl(new AProgressBar(Context));
			}
		}
	}

	public class SwitchRenderer : ViewRenderer<Switch, ASwitch>
	{
		protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
		{
			base.OnElementChanged(e);
			if (Control == null)
			{
				SetNativeControl(new ASwitch(Context));
			}
		}
	}
}
