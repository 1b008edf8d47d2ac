// Strongly typed access to Resources.resx (written by hand in the shape the resource generator
// uses). The three images are one blank placeholder PNG.
namespace Cyrivik.Dropbox.BaseForms.Properties
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal Resources() { }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Cyrivik.Dropbox.BaseForms.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Icon_Question_32x32 { get { return (Bitmap)ResourceManager.GetObject("Icon_Question_32x32", Culture); } }
        internal static Bitmap Icon_Save_16x16 { get { return (Bitmap)ResourceManager.GetObject("Icon_Save_16x16", Culture); } }
        internal static Bitmap Icon_Close_16x16 { get { return (Bitmap)ResourceManager.GetObject("Icon_Close_16x16", Culture); } }
    }
}
