/*
 * Gives typed access to the Bitmap images stored in Resources.resx, one property per image.
 */
using System.Drawing;
using System.Resources;

namespace ObneNix.Properties
{
    /// <summary>
    /// The pictures the windows show, read from Resources.resx. The image files are blank
    /// placeholders.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until the first image is requested.
        /// </summary>
        private static ResourceManager resourceManager;

        /// <summary>
        /// Created on first use and then reused by every property below.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceManager ??= new ResourceManager("ObneNix.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each property looks up the key equal to its own name via nameof. A missing key gives
        /// null, which the cast passes through as a null Bitmap.
        /// </summary>
        internal static Bitmap HADI => (Bitmap)ResourceManager.GetObject(nameof(HADI));
        internal static Bitmap M4215Plus => (Bitmap)ResourceManager.GetObject(nameof(M4215Plus));
        internal static Bitmap DSC => (Bitmap)ResourceManager.GetObject(nameof(DSC));
        internal static Bitmap I9840 => (Bitmap)ResourceManager.GetObject(nameof(I9840));
        internal static Bitmap DMP40 => (Bitmap)ResourceManager.GetObject(nameof(DMP40));
        internal static Bitmap G501F => (Bitmap)ResourceManager.GetObject(nameof(G501F));
        internal static Bitmap C705P => (Bitmap)ResourceManager.GetObject(nameof(C705P));
        internal static Bitmap ESL4215 => (Bitmap)ResourceManager.GetObject(nameof(ESL4215));
        internal static Bitmap Close => (Bitmap)ResourceManager.GetObject(nameof(Close));
        internal static Bitmap LoadCell => (Bitmap)ResourceManager.GetObject(nameof(LoadCell));
    }
}
