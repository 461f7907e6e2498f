namespace Plate3.Properties
{
    /// <summary>
    /// Reads the images of Resources.resx; only the members that the library calls.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Plate3.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap blank
        {
            get
            {
                return (global::System.Drawing.Bitmap)ResourceManager.GetObject("blank");
            }
        }
    }
}
