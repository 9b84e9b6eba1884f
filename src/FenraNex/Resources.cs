/*
 * Supplies the program's named images as square bitmaps of 16, 48 or 128 pixels a side.
 */
using System.Drawing;

namespace FenraNex
{
    /// <summary>
    /// The program's images. Each is blank placeholder art of its size until the real art is
    /// drawn.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap alert => Blank(48);
        internal static Bitmap arrow_circle_down => Blank(16);
        internal static Bitmap arrow_circle_up => Blank(16);
        internal static Bitmap cancel_circle => Blank(16);
        internal static Bitmap checkbox_checked => Blank(16);
        internal static Bitmap checkbox_unchecked => Blank(16);
        internal static Bitmap external_link => Blank(16);
        internal static Bitmap fa_arrow_down => Blank(16);
        internal static Bitmap fa_arrow_up => Blank(16);
        internal static Bitmap finished => Blank(16);
        internal static Bitmap first => Blank(16);
        internal static Bitmap folder_open_o => Blank(16);
        internal static Bitmap last => Blank(16);
        internal static Bitmap link => Blank(16);
        internal static Bitmap logo1 => Blank(128);
        internal static Bitmap next2 => Blank(16);
        internal static Bitmap package => Blank(16);
        internal static Bitmap plus_circle => Blank(16);
        internal static Bitmap previous2 => Blank(16);
        internal static Bitmap print => Blank(16);
        internal static Bitmap refresh => Blank(16);
        internal static Bitmap remove => Blank(16);
        internal static Bitmap uncheck => Blank(16);

        /// <summary>
        /// Every property read builds a new Bitmap here, so nothing is cached or shared; a caller
        /// that disposes one image leaves the next read unaffected, and repeated reads allocate
        /// again.
        /// </summary>
        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
