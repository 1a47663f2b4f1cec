/*
 * Drives MorseDecoder end to end with synthetic NV21 frames from MorseSignal, and checks the
 * ImageHelper conversions and the Morse lookup it relies on. Each decoder test builds a fresh
 * decoder, subscribes to its events, calls StartDecoding and then feeds frames one DecodeFrame
 * call at a time. The tests check that calibration is reported first and letters and words only
 * afterwards. They also check that ResetFields restarts calibration and that StopDecoding silences
 * further frames.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;
using morsedecoder;
using Xunit;

namespace bf4eesolver.tests
{
    public class MorseDecoderTests
    {
        private const int Width = 40;
        private const int Height = 30;

        private static MorseDecoder NewDecoder(int captureHeight = 10)
        {
            // The pixel buffer holds one int per pixel, and the byte buffer is NV21-sized: 40*30 =
            // 1200 luma bytes plus 600 interleaved chroma bytes, 1800 in total.
            return new MorseDecoder(Width, Height, new int[Width * Height], new byte[Width * Height * 3 / 2], 10, captureHeight);
        }

        [Fact]
        public void DecodesLettersAndWordAfterThreeCalibrationPasses()
        {
            var decoder = NewDecoder();
            var passes = new HashSet<EnumCalibrationFrameCountType>();
            EventArgsCaptureOnOffPeriod periods = null;
            var letters = new StringBuilder();
            var words = new List<string>();
            decoder.EventCalibrationFrameCount += (s, e) => passes.Add(e.CalibrationFrameCountType);
            decoder.EventFirstFrameDecoded += (s, e) => periods = e;
            // Output is only collected once EventFirstFrameDecoded has fired, so anything raised
            // during calibration is ignored.
            decoder.EventNewLetterDecoded += (s, e) => { if (periods != null) letters.Append(e.DecodedLetter); };
            decoder.EventNewWordDecoded += (s, e) => { if (periods != null) words.Add(e.DecodedWord); };

            decoder.StartDecoding();
            // Eight repeats of SOS at 3 frames per unit. One repeat is S 8 + O 14 + final S 12 =
            // 34 units, so 272 units, or 816 frames.
            var frames = MorseSignal.Frames("... --- ...", 8, 3);
            var clock = Stopwatch.StartNew();
            // Stops early as soon as the word SOS has been decoded, instead of sending every
            // frame.
            for (int i = 0; i < frames.Count && !words.Contains("SOS"); i++)
            {
                // Sends frame i no earlier than i*1000/30 ms after the start, so for example frame
                // 30 goes at 1000 ms. This paces input like a 30 fps camera.
                while (clock.ElapsedMilliseconds < i * 1000L / 30)
                    Thread.Sleep(1);
                decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, frames[i], 10));
            }

            // All three calibration pass types must have been reported.
            Assert.Equal(3, passes.Count);
            Assert.NotNull(periods);
            Assert.Contains("SOS", words);
            Assert.Contains("SO", letters.ToString());
        }

        [Fact]
        public void ResetRestartsLightSourceCalibrationAndStoppedDecoderIgnoresFrames()
        {
            var decoder = NewDecoder();
            var counts = new List<int>();
            decoder.EventCalibrationFrameCount += (s, e) => counts.Add(e.CalibrationFrameCountCurrent);
            decoder.StartDecoding();
            decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, true, 10));
            decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, false, 10));
            decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, false, 10));
            // Each frame during light-source calibration raises the count again, starting at 0.
            Assert.Equal(new[] { 0, 1, 2 }, counts);

            decoder.ResetFields();
            decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, true, 10));
            // After ResetFields the next frame reports 0 again.
            Assert.Equal(new[] { 0, 1, 2, 0 }, counts);

            decoder.StopDecoding();
            decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, false, 10));
            Assert.Equal(4, counts.Count);
        }

        [Fact]
        public void PatternsBecomeTheirCharactersAndUnknownOnesASpace()
        {
            Assert.Equal("S", "...".ToMorseCharacter());
            Assert.Equal("Z", "--..".ToMorseCharacter());
            Assert.Equal("0", "-----".ToMorseCharacter());
            Assert.Equal("7", "--...".ToMorseCharacter());
            Assert.Equal(" ", "".ToMorseCharacter());
            Assert.Equal(" ", "......".ToMorseCharacter());
        }

        [Fact]
        public void Nv21ConvertsToArgbAndAreaBrightnessIsASum()
        {
            // 2x2 frame of pure red: Y 82 for every pixel, then one V,U pair (240, 90).
            var pixels = new int[4];
            ImageHelper.ConvertNV21toRGB(pixels, new byte[] { 82, 82, 82, 82, 240, 90 }, 2, 2);
            // Y 82 with V 240 and U 90 gives opaque pure red for all four pixels.
            Assert.All(pixels, p => Assert.Equal(unchecked((int)0xFFFF0000), p));
            // Each red pixel scores 76, and the four are summed rather than averaged: 4*76 = 304.
            Assert.Equal(4 * 76, ImageHelper.CalculateAverageBrightnessForArea(pixels, new[] { 0, 1, 2, 3 }));

            ImageHelper.ConvertNV21toRGB(pixels, new byte[] { 235, 16, 16, 16, 128, 128 }, 2, 2);
            // Y 235 with neutral chroma gives 254 per channel, and Y 16 gives black.
            Assert.Equal(unchecked((int)0xFFFEFEFE), pixels[0]);
            Assert.Equal(unchecked((int)0xFF000000), pixels[1]);
            // 254 + 0 = 254, again a sum over the listed indices.
            Assert.Equal(254, ImageHelper.CalculateAverageBrightnessForArea(pixels, new[] { 0, 1 }));
        }

        [Fact]
        public void CaptureAreaIsCentredInThePreview()
        {
            // In a grid four pixels wide, a 2x2 block at row 1, column 1 covers indices 1*4+1 = 5,
            // 6, 9 and 10.
            Assert.Equal(new[] { 5, 6, 9, 10 }, ImageHelper.FindInterestedPixelNumbers(1, 1, 4, 2, 2));

            // A capture area as tall as the preview starts on row 0 and stays inside the frame.
            var decoder = NewDecoder(Height);
            var counts = new List<int>();
            decoder.EventCalibrationFrameCount += (s, e) => counts.Add(e.CalibrationFrameCountCurrent);
            decoder.StartDecoding();
            decoder.DecodeFrame(MorseSignal.Nv21(Width, Height, true, 10));
            // A single frame must yield exactly one calibration event with the full-height capture
            // area.
            Assert.Single(counts);
        }
    }
}
