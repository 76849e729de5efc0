using System.Collections.Generic;
using System.Text;

namespace Google.Maps.Util
{
    /// <summary>
    /// Builds a URL from a scheme, host, path and query parameters. Values are added as given;
    /// callers escape them where needed.
    /// </summary>
    internal sealed class UrlBuilder
    {
        private readonly string Scheme;
        private readonly string Host;
        private readonly string Path;
        private readonly List<KeyValuePair<string, string>> QueryParameters =
            new List<KeyValuePair<string, string>>();

        public UrlBuilder(string scheme, string host, string path)
        {
            Scheme = scheme;
            Host = host;
            Path = path;
        }

        /// <summary>
        /// Appends a query parameter; parameters keep the order in which they were added.
        /// </summary>
        public UrlBuilder AddQueryParameter(string key, string value)
        {
            QueryParameters.Add(new KeyValuePair<string, string>(key, value));
            return this;
        }

        public string Build()
        {
            var url = new StringBuilder();
            url.Append(Scheme).Append("://").Append(Host).Append(Path);
            for (int i = 0; i < QueryParameters.Count; i++)
            {
                url.Append(i == 0 ? '?' : '&')
                    .Append(QueryParameters[i].Key).Append('=').Append(QueryParameters[i].Value);
            }
            return url.ToString();
        }
    }
}
