using System;
using Xamarin.Forms;

namespace GarraZo
{
	public class SCGaugeView : View
	{
		double offset;

		public event EventHandler<SCGaugeEventArgs> OffsetChanged;

		/// <summary>
		/// The notch that the pointer stands at; a change raises OffsetChanged.
		/// </summary>
		public double Offset
		{
			get => offset;
			set
			{
				if (offset != value)
				{
					offset = value;
					OffsetChanged?.Invoke(this, new SCGaugeEventArgs { Offset = value });
				}
			}
		}

		/// <summary>
		/// The x of the notches 0, 10, 20, 30 and 27, in density-independent units, as the renderer
		/// last drew them.
		/// </summary>
		public float[] NotchesMainPositions { get; private set; }

		public void NotchesPositions(float[] positions)
		{
			NotchesMainPositions = positions;
		}

		public class SCGaugeEventArgs : EventArgs
		{
			public double Offset { get; set; }
		}
	}
}
