/*
 * A Frame subtype with no members; only its type tells it apart.
 */
using Xamarin.Forms;

namespace GarraZo
{
	public class SCStaticFrame : Frame
	{
	}
}
