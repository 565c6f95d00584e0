namespace MulDevice.Properties
{
    /// <summary>
    /// The images the panels' expand/contract button shows, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("MulDevice.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap contract
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("contract"); }
        }

        internal static System.Drawing.Bitmap expand
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("expand"); }
        }
    }
}
