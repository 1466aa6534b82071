using Xamarin.Forms;

namespace GarraZo
{
	public class App : Application
	{
		public enum AppName
		{
			Unknown,
			Display,
		}

		/// <summary>
		/// The app that this build runs as; the renderers pick their drawables by it.
		/// </summary>
		public AppName CurrentAppName { get; set; }
	}
}
