// Part of the Android stand-in's device: the recording that its camera plays, a YUV4MPEG2 (.y4m)
// file of 4:2:0 frames, read a frame at a time and turned into the NV21 frames a camera gives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AndroidStandIn
{
	public class Recording
	{
		private readonly string path;

		public Recording(string path)
		{
			this.path = path;
			using (Stream stream = File.OpenRead(path))
			{
				string[] header = ReadLine(stream).Split(' ');
				if (header[0] != "YUV4MPEG2")
					throw new InvalidDataException(path + " is not a YUV4MPEG2 file");
				string colourSpace = header.Where(t => t.StartsWith("C")).Select(t => t.Substring(1)).FirstOrDefault() ?? "420";
				if (!colourSpace.StartsWith("420"))
					throw new InvalidDataException(path + " is not 4:2:0 but " + colourSpace);
				Width = int.Parse(header.First(t => t.StartsWith("W")).Substring(1));
				Height = int.Parse(header.First(t => t.StartsWith("H")).Substring(1));
				string[] rate = header.First(t => t.StartsWith("F")).Substring(1).Split(':');
				FramesPerSecond = double.Parse(rate[0]) / double.Parse(rate[1]);
			}
		}

		public int Width { get; private set; }

		public int Height { get; private set; }

		public double FramesPerSecond { get; private set; }

		private static string ReadLine(Stream stream)
		{
			var line = new StringBuilder();
			int b;
			while ((b = stream.ReadByte()) != '\n')
			{
				if (b < 0)
					return null;
				line.Append((char)b);
			}
			return line.ToString();
		}

		/// <summary>
		/// Each frame in NV21: the Y plane, then the V and U samples interleaved, V first.
		/// </summary>
		public IEnumerable<byte[]> Frames()
		{
			int lumaSize = Width * Height;
			int chromaSize = ((Width + 1) / 2) * ((Height + 1) / 2);
			var planes = new byte[lumaSize + 2 * chromaSize];
			using (Stream stream = File.OpenRead(path))
			{
				ReadLine(stream);
				while (ReadLine(stream) != null)
				{
					int read = 0, n;
					while (read < planes.Length && (n = stream.Read(planes, read, planes.Length - read)) > 0)
						read += n;
					if (read < planes.Length)
						yield break;
					var frame = new byte[lumaSize + 2 * chromaSize];
					Array.Copy(planes, frame, lumaSize);
					for (int i = 0; i < chromaSize; i++)
					{
						frame[lumaSize + 2 * i] = planes[lumaSize + chromaSize + i];
						frame[lumaSize + 2 * i + 1] = planes[lumaSize + i];
					}
					yield return frame;
				}
			}
		}
	}
}
