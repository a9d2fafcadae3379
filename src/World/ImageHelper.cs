using System.Drawing;

namespace Entrepreneur.World
{
    /// <summary>
    /// Faces for moods and relationships. The art is missing: each face is a blank placeholder.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>A face for a mood from 0 (worst) to 5 (best).</summary>
        public static Image GetFace(int mood)
        {
            // Every call returns a new blank bitmap, whatever the mood. The caller owns the image.
            return new Bitmap(16, 16);
        }

        /// <summary>A face for a value from 1 (worst) to 10 (best).</summary>
        public static Image GetFace10(int value)
        {
            return new Bitmap(16, 16);
        }
    }
}
