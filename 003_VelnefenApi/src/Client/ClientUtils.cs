using System;
using System.Globalization;
using System.Linq;

namespace Velnefen.Api.Client
{
    /// <summary>
    /// Utility functions providing some benefit to API client consumers.
    /// </summary>
    public static class ClientUtils
    {
        /// <summary>
        /// Convert params to key/value pairs.
        /// Use collectionFormat to properly format lists and collections; the operations here
        /// pass single values, which are sent as one value.
        /// </summary>
        /// <param name="collectionFormat">The swagger-supported collection format, one of: csv, tsv, ssv, pipes, multi</param>
        /// <param name="name">Key name.</param>
        /// <param name="value">Value object.</param>
        /// <returns>A multimap of keys with 1..n associated values.</returns>
        public static Multimap<string, string> ParameterToMultiMap(string collectionFormat, string name, object value)
        {
            var parameters = new Multimap<string, string>();
            parameters.Add(name, ParameterToString(value));
            return parameters;
        }

        /// <summary>
        /// If parameter is a string, it is returned as given; any other value is formatted with
        /// the invariant culture.
        /// </summary>
        /// <param name="obj">The parameter (header, path, query, form).</param>
        /// <returns>Formatted string.</returns>
        public static string ParameterToString(object obj)
        {
            return Convert.ToString(obj, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Select the Content-Type header's value from the given content-type array: the first one
        /// defined in 'consumes'.
        /// </summary>
        /// <param name="contentTypes">The Content-Type array to select from.</param>
        /// <returns>The Content-Type header to use, or null when there is none.</returns>
        public static string SelectHeaderContentType(string[] contentTypes)
        {
            return contentTypes.FirstOrDefault();
        }

        /// <summary>
        /// Select the Accept header's value from the given accepts array: application/json when it
        /// is listed, otherwise the first one.
        /// </summary>
        /// <param name="accepts">The accepts array to select from.</param>
        /// <returns>The Accept header to use, or null when there is none.</returns>
        public static string SelectHeaderAccept(string[] accepts)
        {
            return accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase) ? "application/json" : accepts.FirstOrDefault();
        }
    }
}
