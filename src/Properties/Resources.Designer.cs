namespace SubsReTimer.Properties
{
    /// <summary>
    /// The resources of Resources.resx, looked up by name.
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
                    resourceMan = new global::System.Resources.ResourceManager("SubsReTimer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Icon Icon
        {
            get
            {
                return (global::System.Drawing.Icon)ResourceManager.GetObject("Icon");
            }
        }
    }
}
