using System;
using Xamarin.Forms;

namespace GarraZo
{
	public class SCSwitchButton : View
	{
		bool isSelected;

		public event EventHandler SelectedChanged;

		/// <summary>
		/// The selection state, kept here; a change raises SelectedChanged.
		/// </summary>
		public bool IsSelected
		{
			get => isSelected;
			set
			{
				if (isSelected != value)
				{
					isSelected = value;
					SelectedChanged?.Invoke(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// A tap on the native button flips the selection.
		/// </summary>
		public void OnNativeTap()
		{
			IsSelected = !IsSelected;
		}
	}
}
