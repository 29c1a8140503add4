namespace Q6000.Properties
{
    /// <summary>
    /// Strongly typed access to Resources.resx: the application icons.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Q6000.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon Picon
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Picon"); }
        }

        internal static global::System.Drawing.Icon icon2
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("icon2"); }
        }
    }
}
