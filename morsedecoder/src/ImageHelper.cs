/*
 * Pixel helpers: decode an NV21 frame into packed ARGB ints, list the row-major indices of a
 * rectangle in that frame, and sum weighted luma over those indices. The index list is built once;
 * conversion and summing run per frame on one shared pixel array.
 */
namespace morsedecoder
{
    public static class ImageHelper
    {
        /// <summary>
        /// Input holds width*height luma bytes, then interleaved V,U pairs, each pair shared by a
        /// 2x2 pixel block; rgb needs width*height ints.
        /// </summary>
        public static void ConvertNV21toRGB(int[] rgb, byte[] yuv420sp, int width, int height)
        {
            // 2^18-1: channels carry 10 fractional bits, so this caps them at 255 before bits
            // 10-17 are shifted into place.
            const int CLIP = 262143;
            int frameSize = width * height;
            int yp = 0;
            for (int j = 0; j < height; j++)
            {
                int uvp = frameSize + (j >> 1) * width, u = 0, v = 0;
                for (int i = 0; i < width; i++)
                {
                    int y = (0xff & yuv420sp[yp]) - 16;
                    if (y < 0) y = 0;
                    if ((i & 1) == 0)
                    {
                        v = (0xff & yuv420sp[uvp++]) - 128;
                        u = (0xff & yuv420sp[uvp++]) - 128;
                    }
                    // BT.601 factors scaled by 1024: luma byte 235 with no chroma gives 219*1192 =
                    // 261048, so 254 per channel.
                    int y1192 = 1192 * y;
                    int r = (y1192 + 1634 * v);
                    int g = (y1192 - 833 * v - 400 * u);
                    int b = (y1192 + 2066 * u);
                    if (r < 0) r = 0; else if (r > CLIP) r = CLIP;
                    if (g < 0) g = 0; else if (g > CLIP) g = CLIP;
                    if (b < 0) b = 0; else if (b > CLIP) b = CLIP;
                    rgb[yp] = unchecked((int)0xff000000) | ((r << 6) & 0xff0000) | ((g >> 2) & 0xff00) | ((b >> 10) & 0xff);
                    yp++;
                }
            }
        }

        public static int CalculateAverageBrightnessForPixel(int r, int g, int b)
        {
            return (299 * r + 587 * g + 114 * b) / 1000;
        }

        /// <summary>
        /// Returns a sum, not a mean; DecodeFrame divides by the area. An empty list returns 0.
        /// </summary>
        public static int CalculateAverageBrightnessForArea(int[] pixels, int[] interestedPixelNumbers)
        {
            int avgBrightness = 0;
            for (int i = 0; i <= interestedPixelNumbers.Length - 1; i++)
            {
                int r = (pixels[interestedPixelNumbers[i]] >> 16) & 0xff;
                int g = (pixels[interestedPixelNumbers[i]] >> 8) & 0xff;
                int b = (pixels[interestedPixelNumbers[i]]) & 0xff;

                avgBrightness += CalculateAverageBrightnessForPixel(r, g, b);
            }

            return avgBrightness;
        }

        /// <summary>
        /// No range check: indices are valid only if the rectangle fits in the preview. With width
        /// 640 and start (300, 220) the first index is 141100.
        /// </summary>
        public static int[] FindInterestedPixelNumbers(int startPositionX, int startPositionY, int previewWidth, int captureWidth, int captureHeight)
        {
            int[] interestedPixelNumbers = new int[captureWidth * captureHeight];

            int interestedPixelNumbersCount = 0;

            for (int y = 0; y <= captureHeight - 1; y++)
            {
                // Rows start at startPositionY, the top of the capture area.
                int yOffset = (startPositionY + y) * previewWidth + startPositionX;
                for (int x = 0; x <= captureWidth - 1; x++)
                {
                    interestedPixelNumbers[interestedPixelNumbersCount] = (yOffset + x);
                    interestedPixelNumbersCount++;
                }
            }

            return interestedPixelNumbers;
        }

    }
}
