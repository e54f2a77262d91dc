namespace Enterprise.Common
{
    using System;

    public static class StringExtensions
    {
        public static bool IsNotBlank(this string value)
        {
            return !String.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// Puts "http://" before an address without a scheme. An address with a scheme, or a
        /// blank one, is returned as it is.
        /// </summary>
        public static string AddHttpSchemaToSupportHttpsConnections(this string address)
        {
            return address.IsNotBlank() && !address.Contains(SchemaSeparator)
                ? HttpSchema + address
                : address;
        }

        /// <summary>
        /// Drops a leading scheme up to and including "://". Any other string, null too, is
        /// returned as it is.
        /// </summary>
        public static string ClearSchemaIfRequired(this string address)
        {
            var schemaSeparatorIndex = address?.IndexOf(SchemaSeparator, StringComparison.Ordinal) ?? -1;

            return schemaSeparatorIndex < 0
                ? address
                : address.Substring(schemaSeparatorIndex + SchemaSeparator.Length);
        }

        private const string SchemaSeparator = "://";

        private const string HttpSchema = "http" + SchemaSeparator;
    }
}
