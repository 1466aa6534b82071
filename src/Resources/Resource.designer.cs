[assembly: global::Android.Runtime.ResourceDesignerAttribute("GarraZo.Droid.Library.Resource", IsApplication=false)]

namespace GarraZo.Droid.Library
{
	// Kept as the Xamarin.Android build writes it from Resources/: aapt's ids, one range a type.
	public partial class Resource
	{
		public partial class Dimension
		{
			public const int frame_static_double = 0x7F030000;
			public const int notche_big_width = 0x7F030001;
			public const int notche_width = 0x7F030002;
		}

		public partial class Drawable
		{
			public const int button_frame = 0x7F020000;
			public const int custom_frame = 0x7F020001;
			public const int custom_frame_double = 0x7F020002;
			public const int custom_frame_on = 0x7F020003;
			public const int custom_frame_on_double = 0x7F020004;
			public const int custom_gauge_view = 0x7F020005;
			public const int custom_static_frame_on = 0x7F020006;
			public const int custom_static_frame_on_big = 0x7F020007;
			public const int custom_static_frame_on_double = 0x7F020008;
			public const int frame1 = 0x7F020009;
			public const int frame10 = 0x7F02000A;
			public const int frame11 = 0x7F02000B;
			public const int frame12 = 0x7F02000C;
			public const int frame13 = 0x7F02000D;
			public const int frame14 = 0x7F02000E;
			public const int frame15 = 0x7F02000F;
			public const int frame16 = 0x7F020010;
			public const int frame17 = 0x7F020011;
			public const int frame18 = 0x7F020012;
			public const int frame19 = 0x7F020013;
			public const int frame2 = 0x7F020014;
			public const int frame20 = 0x7F020015;
			public const int frame21 = 0x7F020016;
			public const int frame22 = 0x7F020017;
			public const int frame23 = 0x7F020018;
			public const int frame24 = 0x7F020019;
			public const int frame25 = 0x7F02001A;
			public const int frame26 = 0x7F02001B;
			public const int frame27 = 0x7F02001C;
			public const int frame28 = 0x7F02001D;
			public const int frame29 = 0x7F02001E;
			public const int frame3 = 0x7F02001F;
			public const int frame30 = 0x7F020020;
			public const int frame31 = 0x7F020021;
			public const int frame32 = 0x7F020022;
			public const int frame33 = 0x7F020023;
			public const int frame34 = 0x7F020024;
			public const int frame35 = 0x7F020025;
			public const int frame36 = 0x7F020026;
			public const int frame37 = 0x7F020027;
			public const int frame38 = 0x7F020028;
			public const int frame39 = 0x7F020029;
			public const int frame4 = 0x7F02002A;
			public const int frame40 = 0x7F02002B;
			public const int frame41 = 0x7F02002C;
			public const int frame42 = 0x7F02002D;
			public const int frame43 = 0x7F02002E;
			public const int frame44 = 0x7F02002F;
			public const int frame45 = 0x7F020030;
			public const int frame5 = 0x7F020031;
			public const int frame6 = 0x7F020032;
			public const int frame7 = 0x7F020033;
			public const int frame8 = 0x7F020034;
			public const int frame9 = 0x7F020035;
			public const int freccia = 0x7F020036;
			public const int progress_drawable = 0x7F020037;
			public const int stroke = 0x7F020038;
			public const int stroke_off = 0x7F020039;
			public const int switch_drawable = 0x7F02003A;
			public const int switch_off = 0x7F02003B;
			public const int switch_on = 0x7F02003C;
		}
	}
}
