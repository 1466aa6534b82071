// Stand-in for Mono.Android: the device's Context, app, build, process and Bluetooth that the
// library calls.
using System;
using Android.Bluetooth;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Content
{
	public class Context
	{
		public const string BluetoothService = "bluetooth";

		static readonly BluetoothManager bluetoothManager = new BluetoothManager();

		/// <summary>
		/// The first Context made is the app's one.
		/// </summary>
		public Context(float density)
		{
			Resources = new Resources(density);
			Android.App.Application.Context ??= this;
		}

		public Resources Resources { get; }

		public Drawable GetDrawable(int id) => Resources.GetDrawable(id);

		public object GetSystemService(string name) => name == BluetoothService ? bluetoothManager : null;
	}
}

namespace Android.App
{
	public class Application
	{
		public static Android.Content.Context Context { get; internal set; }
	}
}

namespace Android.OS
{
	public enum BuildVersionCodes
	{
		Lollipop = 21,
		P = 28,
	}

	public static class Build
	{
		public static class VERSION
		{
			/// <summary>
			/// The stand-in device's API level; settable so that the older path can be taken.
			/// </summary>
			public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.P;
		}
	}

	public static class Process
	{
		public static int MyPid() => Environment.ProcessId;

		/// <summary>
		/// Ends the process at once with SIGKILL, as Android does.
		/// </summary>
		public static void KillProcess(int pid) => System.Diagnostics.Process.GetProcessById(pid).Kill();
	}
}

namespace Android.Bluetooth
{
	public class BluetoothManager
	{
		public BluetoothAdapter Adapter { get; } = new BluetoothAdapter();
	}

	public class BluetoothAdapter
	{
		public bool IsEnabled { get; private set; }

		public bool Enable()
		{
			IsEnabled = true;
			return true;
		}
	}
}

namespace Android.Runtime
{
	/// <summary>
	/// Names the Resource class that holds an assembly's resource ids.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; }

		public bool IsApplication { get; set; }
	}
}
