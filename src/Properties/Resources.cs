/*
 * Each property reads a new Bitmap from the embedded PNG named TEMPerLive.Resources.<name>.png on
 * every call, so callers get separate copies. A missing resource gives a null stream, and the
 * Bitmap constructor throws on it.
 */
using System.Drawing;

namespace TEMPerLive.Properties
{
    // The connection state icons, embedded from Resources/*.png (blank placeholders: the art is missing).
    internal static class Resources
    {
        private static Bitmap GetImage(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("TEMPerLive.Resources." + name + ".png"));
        }

        internal static Bitmap Connect { get { return GetImage("Connect"); } }
        internal static Bitmap Connected { get { return GetImage("Connected"); } }
        internal static Bitmap DisCnnect { get { return GetImage("DisCnnect"); } }
        internal static Bitmap download { get { return GetImage("download"); } }
        internal static Bitmap Upload { get { return GetImage("Upload"); } }
    }
}
