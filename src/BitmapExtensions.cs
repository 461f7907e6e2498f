using System.Drawing;

namespace Plate3
{
    /// <summary>
    /// Helpers for recolouring bitmaps.
    /// </summary>
    public static class BitmapExtensions
    {
        /// <summary>
        /// Returns a copy in which every pixel of colour from is to; the source is left as it was.
        /// Colours are compared by ToArgb, as a pixel read back never equals a named Color.
        /// </summary>
        public static Bitmap ChangeColor(this Bitmap bitmap, Color from, Color to)
        {
            Bitmap result = new Bitmap(bitmap);
            for (int y = 0; y < result.Height; y++)
            {
                for (int x = 0; x < result.Width; x++)
                {
                    if (result.GetPixel(x, y).ToArgb() == from.ToArgb())
                    {
                        result.SetPixel(x, y, to);
                    }
                }
            }
            return result;
        }
    }
}
