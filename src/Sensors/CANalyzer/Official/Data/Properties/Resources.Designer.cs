namespace Vector.CANalyzer.Data.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Vector.CANalyzer.Data.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Start logging.
        /// </summary>
        internal static string StartLogging
        {
            get
            {
                return ResourceManager.GetString("StartLogging");
            }
        }

        /// <summary>
        /// Looks up a localized string similar to Stop logging.
        /// </summary>
        internal static string StopLogging
        {
            get
            {
                return ResourceManager.GetString("StopLogging");
            }
        }
    }
}
