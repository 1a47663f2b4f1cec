// Stand-in for Android.Util: the log writes to standard error, and the display metrics are those of
// the device's fixed portrait screen.
using System;

namespace Android.Util
{
	public static class Log
	{
		public static int Info(string tag, string msg)
		{
			Console.Error.WriteLine("I/{0}: {1}", tag, msg);
			return 0;
		}

		public static int Error(string tag, string format, params object[] args)
		{
			Console.Error.WriteLine("E/{0}: {1}", tag, args.Length == 0 ? format : string.Format(format, args));
			return 0;
		}
	}

	public class DisplayMetrics
	{
		public int WidthPixels { get; set; }

		public int HeightPixels { get; set; }
	}
}
