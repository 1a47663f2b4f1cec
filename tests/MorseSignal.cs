using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace bf4eesolver.tests
{
    /// <summary>
    /// Makes the frames a camera sees of a light flashing Morse code: a lit square in the centre
    /// of a dark NV21 frame, one frame after another.
    /// </summary>
    static class MorseSignal
    {
        /// <summary>
        /// Letters' patterns separated by spaces, e.g. "... --- ..." for SOS; digits follow the
        /// international rule (1 is .----, 6 is -....).
        /// </summary>
        public static string Digits(string code)
        {
            return string.Join(" ", code.Select(c =>
            {
                int d = c - '0';
                return d <= 5 ? new string('.', d) + new string('-', 5 - d) : new string('-', d - 5) + new string('.', 10 - d);
            }));
        }

        /// <summary>
        /// One entry per frame, true where the light is on: a dot is one unit, a dash three, with one
        /// unit between symbols, three between letters and seven after the word.
        /// </summary>
        public static List<bool> Frames(string word, int repeats, int framesPerUnit)
        {
            var units = new List<bool>();
            for (int r = 0; r < repeats; r++)
            {
                string[] letters = word.Split(' ');
                for (int l = 0; l < letters.Length; l++)
                {
                    for (int s = 0; s < letters[l].Length; s++)
                    {
                        units.AddRange(Enumerable.Repeat(true, letters[l][s] == '.' ? 1 : 3));
                        units.AddRange(Enumerable.Repeat(false, s < letters[l].Length - 1 ? 1 : l < letters.Length - 1 ? 3 : 7));
                    }
                }
            }
            return units.SelectMany(u => Enumerable.Repeat(u, framesPerUnit)).ToList();
        }

        /// <summary>
        /// Writes the frames as a YUV4MPEG2 recording, as a camera would film them, and returns its path.
        /// </summary>
        public static string Recording(int width, int height, int fps, List<bool> frames)
        {
            string path = Path.Combine(Path.GetTempPath(), "bf4eesolver-tests-" + Guid.NewGuid().ToString("N") + ".y4m");
            using (var file = File.Create(path))
            {
                byte[] header = Encoding.ASCII.GetBytes(string.Format("YUV4MPEG2 W{0} H{1} F{2}:1 Ip A1:1 C420jpeg\n", width, height, fps));
                file.Write(header, 0, header.Length);
                foreach (bool lit in frames)
                {
                    file.Write(Encoding.ASCII.GetBytes("FRAME\n"), 0, 6);
                    // The NV21 frame's Y plane, then neutral U and V planes.
                    file.Write(Nv21(width, height, lit, 10), 0, width * height * 3 / 2);
                }
            }
            return path;
        }

        /// <summary>
        /// Luma 235 inside a centred square of side size, 16 elsewhere, chroma neutral.
        /// </summary>
        public static byte[] Nv21(int width, int height, bool lit, int size)
        {
            byte[] frame = new byte[width * height * 3 / 2];
            for (int i = 0; i < frame.Length; i++)
                frame[i] = i < width * height ? (byte)16 : (byte)128;
            if (lit)
                for (int y = (height - size) / 2; y < (height + size) / 2; y++)
                    for (int x = (width - size) / 2; x < (width + size) / 2; x++)
                        frame[y * width + x] = 235;
            return frame;
        }
    }
}
