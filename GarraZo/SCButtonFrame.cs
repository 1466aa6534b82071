/*
 * A Frame subtype that adds nothing; only its type sets it apart.
 */
using Xamarin.Forms;

namespace GarraZo
{
	public class SCButtonFrame : Frame
	{
	}
}
