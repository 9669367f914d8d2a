/*
 * The images the forms show on their buttons. The art is not shipped: each is a blank placeholder.
 */
using System.Drawing;

namespace Esta12.Properties
{
    internal static class Resources
    {
        /// <summary>
        /// Each call makes a new, fully transparent 16x16 bitmap; a new Bitmap of this size
        /// defaults to 32-bit ARGB with every pixel zero.
        /// </summary>
        static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each property builds a fresh bitmap on every read and caches nothing, so two reads of
        /// the same name give two separate Bitmap objects. Every image has the same blank content,
        /// so a button keeps its size and layout while showing no picture.
        /// </summary>
        internal static Bitmap add { get { return Blank(); } }
        internal static Bitmap add2 { get { return Blank(); } }
        internal static Bitmap addDB { get { return Blank(); } }
        internal static Bitmap anal { get { return Blank(); } }
        internal static Bitmap cl2 { get { return Blank(); } }
        internal static Bitmap copy { get { return Blank(); } }
        internal static Bitmap del { get { return Blank(); } }
        internal static Bitmap Edit1 { get { return Blank(); } }
        internal static Bitmap estimate { get { return Blank(); } }
        internal static Bitmap find { get { return Blank(); } }
        internal static Bitmap ncancel { get { return Blank(); } }
        internal static Bitmap nconst { get { return Blank(); } }
        internal static Bitmap nDel { get { return Blank(); } }
        internal static Bitmap nNew { get { return Blank(); } }
        internal static Bitmap nSave { get { return Blank(); } }
        internal static Bitmap nview { get { return Blank(); } }
        internal static Bitmap pr { get { return Blank(); } }
        internal static Bitmap rep1 { get { return Blank(); } }
        internal static Bitmap selAll { get { return Blank(); } }
        internal static Bitmap Update { get { return Blank(); } }
        internal static Bitmap video { get { return Blank(); } }
        internal static Bitmap word { get { return Blank(); } }
    }
}
