using System;
using Xamarin.Forms;

namespace GarraZo
{
	public class SCFrame : Frame
	{
		bool isSelected;

		/// <summary>
		/// Raised with the new value when IsSelected changes.
		/// </summary>
		public event EventHandler<bool> Selected;

		public bool IsSelected
		{
			get => isSelected;
			set
			{
				if (isSelected != value)
				{
					isSelected = value;
					Selected?.Invoke(this, value);
				}
			}
		}
	}
}
