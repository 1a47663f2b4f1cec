// The Android stand-in's device as a console program: it starts the app, then reads one command a
// line from standard input and prints the screen after starting and after each command.
//   dotnet run --project stubs/AndroidDevice [-- --camera FILE.y4m]
//   tap ID [ROW]   type ID TEXT   press LABEL   back   wait MS
using System;
using AndroidStandIn;

namespace AndroidDevice
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// --camera FILE.y4m gives the device a camera that plays that recording.
			int camera = Array.IndexOf(args, "--camera");
			var device = new Device(typeof(bf4eesolverandroid.Resource).Assembly, null, camera >= 0 ? args[camera + 1] : null);
			device.Start();
			Console.Write(device.Render());
			string line;
			while (!device.Ended && (line = Console.ReadLine()) != null)
			{
				string[] words = line.Trim().Split(new[] { ' ' }, 3);
				try
				{
					switch (words[0])
					{
						case "tap":
							device.Tap(words[1], words.Length > 2 ? int.Parse(words[2]) : (int?)null);
							break;
						case "type":
							device.Type(words[1], words.Length > 2 ? words[2] : string.Empty);
							break;
						case "press":
							device.Press(line.Trim().Substring(6));
							break;
						case "back":
							device.Back();
							break;
						case "wait":
							device.Wait(int.Parse(words[1]));
							break;
						default:
							Console.WriteLine("commands: tap ID [ROW], type ID TEXT, press LABEL, back, wait MS");
							continue;
					}
				}
				catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException)
				{
					Console.WriteLine("? " + e.Message);
					continue;
				}
				Console.Write(device.Render());
			}
			return 0;
		}
	}
}
