namespace hadeeth.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of newhadeeth's buttons and picture, from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("hadeeth.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static Bitmap next
        {
            get { return (Bitmap)ResourceManager.GetObject("next"); }
        }

        internal static Bitmap back
        {
            get { return (Bitmap)ResourceManager.GetObject("back"); }
        }

        internal static Bitmap log
        {
            get { return (Bitmap)ResourceManager.GetObject("log"); }
        }

        internal static Bitmap print
        {
            get { return (Bitmap)ResourceManager.GetObject("print"); }
        }
    }
}
