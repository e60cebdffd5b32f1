namespace Velnefen.Api.Client
{
    /// <summary>
    /// <see cref="GlobalConfiguration"/> provides a compile-time extension point for globally configuring
    /// API Clients.
    /// </summary>
    public partial class GlobalConfiguration : Configuration
    {
        /// <summary>
        /// Gets or sets the default Configuration, which every API object merges with its own
        /// settings when it is built.
        /// </summary>
        /// <value>Configuration.</value>
        public static IReadableConfiguration Instance { get; set; } = new GlobalConfiguration();
    }
}
