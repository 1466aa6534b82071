using System;

namespace GarraZo
{
	/// <summary>
	/// Raises the requests that only the platform can carry out; the Android SCDeviceManager
	/// handles them.
	/// </summary>
	public class SCDeviceManager
	{
		public static SCDeviceManager Instance { get; } = new SCDeviceManager();

		public event EventHandler AskForShutdown;

		public event EventHandler AskForBluetoothActivation;

		public void Shutdown() => AskForShutdown?.Invoke(this, EventArgs.Empty);

		public void ActivateBluetooth() => AskForBluetoothActivation?.Invoke(this, EventArgs.Empty);
	}
}
