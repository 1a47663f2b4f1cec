// Stand-in for Android.Graphics: colours, formats and paints hold their values; a Canvas keeps
// the rectangles it is asked to draw, since no renderer is rebuilt.
using System.Collections.Generic;

namespace Android.Graphics
{
	public struct Color
	{
		private readonly int argb;

		public Color(int argb)
		{
			this.argb = argb;
		}

		public int ToArgb()
		{
			return argb;
		}

		public static Color Black
		{
			get { return new Color(unchecked((int)0xFF000000)); }
		}

		public static Color Rgb(int red, int green, int blue)
		{
			return new Color(unchecked((int)0xFF000000) | (red << 16) | (green << 8) | blue);
		}

		public override string ToString()
		{
			return string.Format("#{0:X8}", argb);
		}
	}

	public enum Format
	{
		Transparent = -2
	}

	public enum ImageFormatType
	{
		Nv21 = 17
	}

	public class Paint
	{
		public enum Style
		{
			Stroke
		}

		public Color Color { get; set; }

		public float StrokeWidth { get; set; }

		public void SetStyle(Style style)
		{
		}
	}

	public class Canvas
	{
		internal readonly List<(float Left, float Top, float Right, float Bottom, Color Color)> Rects = new List<(float, float, float, float, Color)>();

		public void DrawRect(float left, float top, float right, float bottom, Paint paint)
		{
			Rects.Add((left, top, right, bottom, paint.Color));
		}
	}

	public class SurfaceTexture
	{
	}
}
