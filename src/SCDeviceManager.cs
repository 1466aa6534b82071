/*
 * Forwards two requests from the shared manager to Android: a shutdown request kills the app's own
 * process, and a Bluetooth request enables the device's default adapter. The private constructor
 * makes both subscriptions when the static _instance is initialized, so they are in place once the
 * class is first used; calling the empty Setup is enough to cause that.
 */
using System;
using Android.Bluetooth;
using Android.Content;
using Android.OS;

namespace GarraZo.Droid.Library
{
    /// <summary>
    /// Singleton that carries out shutdown and Bluetooth requests raised by the shared
    /// GarraZo.SCDeviceManager.
    /// </summary>
    public class SCDeviceManager
    {
        public static SCDeviceManager Instance
        {
            get
            {
                return _instance;
            }
        }

        private static SCDeviceManager _instance = new SCDeviceManager();

        private SCDeviceManager()
        {
            GarraZo.SCDeviceManager.Instance.AskForShutdown += Instance_AskForShutdown;
            GarraZo.SCDeviceManager.Instance.AskForBluetoothActivation += Instance_AskForBluetoothActivation;
        }

        public void Setup()
        {

		}

		private void Instance_AskForShutdown(object sender, EventArgs e)
        {
            Shutdown();
        }

        public void Shutdown()
        {
            Process.KillProcess(Process.MyPid());
        }

        private void Instance_AskForBluetoothActivation(object sender, EventArgs e)
		{
            EnableBluetooth();
		}

		public void EnableBluetooth()
        {
            // The service is taken from the application context, so no activity has to be passed
            // in.
            var bluetoothManager = (BluetoothManager)Android.App.Application.Context.GetSystemService(Context.BluetoothService);
			bluetoothManager.Adapter.Enable();
		}
    }
}
