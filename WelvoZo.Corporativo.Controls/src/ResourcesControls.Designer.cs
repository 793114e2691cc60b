namespace WelvoZo.Corporativo.Controls
{
    /// <summary>
    /// Strongly typed access to the strings of ResourcesControls.resx.
    /// </summary>
    internal class ResourcesControls
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("WelvoZo.Corporativo.Controls.ResourcesControls", typeof(ResourcesControls).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Asks for a product before a document type is chosen.
        /// </summary>
        internal static string ERRO_001
        {
            get { return ResourceManager.GetString("ERRO_001", Culture); }
        }
    }
}
