using System;
using Xamarin.Forms;

namespace GarraZo
{
	public class SCImageView : View
	{
		string imageName;

		public event EventHandler ImageNameChanged;

		/// <summary>
		/// The name of the drawable to show; a change raises ImageNameChanged.
		/// </summary>
		public string ImageName
		{
			get => imageName;
			set
			{
				if (imageName != value)
				{
					imageName = value;
					ImageNameChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}
	}
}
