/*
 * Performs HTTP requests through a WebClient subclass that sets the timeout, an optional content
 * type and a versioned user agent on each request it creates. GetDataAsync builds one client per
 * call and sends postData as a string upload, postValues as form values, or otherwise a plain GET.
 * It returns true with the response text, or false with null when a WebException occurs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace ID3renamer.Net
{
    internal class MyWebClient : WebClient
    {
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(20);

        public TimeSpan Timeout { get; set; }

        public string ContentType { get; set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            // The cast expects an HttpWebRequest, so an address that yields another request type
            // makes it throw InvalidCastException.
            var request = (HttpWebRequest) base.GetWebRequest(address);
            request.Timeout = (int) Timeout.TotalMilliseconds;
            // A null ContentType keeps the type WebClient set for posted form values.
            if (ContentType != null) request.ContentType = ContentType;
            // ToString(3) keeps major, minor and build, for example 1.2.0.
            request.UserAgent = $"ID3 renamer v{AssemblyInfo.Version.ToString(3)}";
            return request;
        }
        
        protected string GetStringFromData(byte[] data)
        {
            // Decodes with the client's Encoding, which GetDataAsync sets to UTF-8 unless the
            // caller passes another.
            return Encoding.GetString(data);
        }

        private static NameValueCollection FromIDictionary(IDictionary<string, string> dictionary)
        {
            // A null dictionary gives a null collection, so no query string or form values are
            // set.
            if (dictionary == null) return null;
            var collection = new NameValueCollection();
            foreach (var pair in dictionary) collection.Add(pair.Key, pair.Value);
            return collection;
        }

        public static async Task<Tuple<bool, string>> GetDataAsync(string uri, IDictionary<string, string> queryString = null, string postData = null, IDictionary<string, string> postValues = null, string contentType = null, TimeSpan? timeout = null, Encoding encoding = null)
        {
            // Passing both kinds of upload at once is refused before any request is made.
            if (postData != null && postValues != null) throw new ArgumentException("Cannot have both postData and postValues.");
            using (var client = new MyWebClient
            {
                // WebClient puts the query values into the URL as they are, so they are escaped here.
                QueryString = FromIDictionary(queryString?.ToDictionary(p => p.Key, p => Uri.EscapeDataString(p.Value))),
                ContentType = contentType,
                Timeout = timeout ?? DefaultTimeout,
                Encoding = encoding ?? Encoding.UTF8
            })
            // The request's Timeout does not cover the task methods below, so the timer cancels them.
            using (new System.Threading.Timer(_ => client.CancelAsync(), null, client.Timeout, System.Threading.Timeout.InfiniteTimeSpan))
            {
                try
                {
                    if (postData != null) return Tuple.Create(true, await client.UploadStringTaskAsync(uri, postData).ConfigureAwait(false));
                    if (postValues != null) return Tuple.Create(true, client.GetStringFromData(await client.UploadValuesTaskAsync(uri, FromIDictionary(postValues)).ConfigureAwait(false)));
                    return Tuple.Create(true, await client.DownloadStringTaskAsync(uri).ConfigureAwait(false));
                }
                catch (WebException)
                {
                    // Only a WebException becomes the false result; other exceptions reach the
                    // caller.
                    return Tuple.Create(false, (string)null);
                }
            }
        }
    }
}
