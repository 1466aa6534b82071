// Stand-in for Mono.Android: the graphics that the library draws with. A Canvas keeps what was
// drawn on it, and a drawable the name of the resource that it came from, for the host to read.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;

namespace Android.Graphics
{
	public struct Color
	{
		public Color(uint argb)
		{
			Argb = argb;
		}

		public uint Argb { get; }

		public static Color Black => new Color(0xFF000000);

		public static Color Transparent => new Color(0);
	}

	public class Paint
	{
		public Color Color { get; set; }

		public float StrokeWidth { get; set; }
	}

	public class Rect
	{
		public Rect(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; }
		public int Top { get; }
		public int Right { get; }
		public int Bottom { get; }

		public override string ToString() => $"Rect({Left}, {Top} - {Right}, {Bottom})";
	}

	public class Bitmap
	{
		internal Bitmap(int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }
		public int Height { get; }
	}

	public static class BitmapFactory
	{
		/// <summary>
		/// Reads the width and height from the PNG's header.
		/// </summary>
		public static Bitmap DecodeResource(Resources res, int id)
		{
			var png = File.ReadAllBytes(res.Find(id, out _));
			return new Bitmap(BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
		}
	}

	public class Canvas
	{
		public List<(float StartX, float StartY, float StopX, float StopY, float StrokeWidth)> Lines { get; } = new();

		public List<(Bitmap Bitmap, Rect Destination)> Bitmaps { get; } = new();

		public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) =>
			Lines.Add((startX, startY, stopX, stopY, paint.StrokeWidth));

		public void DrawBitmap(Bitmap bitmap, Rect src, Rect dst, Paint paint) => Bitmaps.Add((bitmap, dst));

		internal void Clear()
		{
			Lines.Clear();
			Bitmaps.Clear();
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable
	{
		public Drawable(string name)
		{
			Name = name;
		}

		public string Name { get; }

		public override string ToString() => Name;
	}
}
