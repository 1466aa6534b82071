/*
 * Marks a frame by its type alone, adding nothing to Frame.
 */
using Xamarin.Forms;

namespace GarraZo
{
	public class SCBigStaticFrame : Frame
	{
	}
}
