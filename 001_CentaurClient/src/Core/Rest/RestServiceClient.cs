/*
 * Base for blocking REST clients that build a URL from the base URL, the calling method's name and
 * non-empty query values, then send it over one HttpClient carrying a "Centaur" authorization
 * header with the session id. A non-success status throws. JSON is written and read with the same
 * camel-case settings. Subclasses call Get, PostJson or PostBinary from a method named after the
 * endpoint, then ReadJsonAsObject on the response.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;

using JetBrains.Annotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Centaur.Client.Core.Rest
{
    [Obsolete]
    public abstract class RestServiceClient : IDisposable
    {
        [JetBrains.Annotations.NotNull] protected HttpClient HttpClient { get; }
        [JetBrains.Annotations.NotNull] private readonly string _BaseUrl;
        /// <summary>
        /// Shared by GetJson and ReadJsonAsObject so property names map the same way in both
        /// directions, e.g. FileName becomes fileName.
        /// </summary>
        private readonly JsonSerializerSettings _Settings = new JsonSerializerSettings {ContractResolver = new CamelCasePropertyNamesContractResolver()};

        protected RestServiceClient([JetBrains.Annotations.NotNull] string baseUrl, string sessionId)
        {
            _BaseUrl = baseUrl;

            HttpClient = new HttpClient();
            // Set on the default headers once, so every request sent through this HttpClient
            // carries the session id.
            HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Centaur", sessionId);
        }

        public void Dispose() => HttpClient.Dispose();

        [NotNull]
        protected string BuildUrl([NotNull] string methodName, NameValueCollection nvc = null)
        {
            var builder = new UriBuilder(_BaseUrl + methodName);

            if (nvc != null)
            {
                // Keys with null or empty values are dropped, e.g. {a="1", b=""} gives the query
                // a=1.
                var p = from key in nvc.AllKeys
                        let value = nvc[key]
                        where !String.IsNullOrEmpty(value)
                        let valueKeyEncoded = WebUtility.UrlEncode(key) + "=" + HttpUtility.UrlEncode(value)
                        select valueKeyEncoded;
                builder.Query = String.Join("&", p);
            }

            return builder.Uri.ToString();
        }

        [NotNull]
        protected string GetJson([NotNull] object obj) => JsonConvert.SerializeObject(obj, _Settings);

        [NotNull]
        protected HttpResponseMessage Get(NameValueCollection nvc = null, [CallerMemberName] string methodName = null)
        {
            // methodName comes from CallerMemberName, so a subclass method named GetStatus calls
            // the endpoint "GetStatus".
            var u = BuildUrl(methodName, nvc);
            // Result blocks the calling thread until the response arrives, and task failures
            // surface wrapped in an AggregateException.
            var response = HttpClient.GetAsync(u).Result;

            // Throws if not successful
            response.EnsureSuccessStatusCode();

            return response;
        }

        [NotNull]
        protected HttpResponseMessage PostJson(NameValueCollection nvc, string jsonContent, [CallerMemberName] string methodName = null)
        {
            var u = BuildUrl(methodName, nvc);
            var content = new StringContent(jsonContent, Encoding.UTF8, "application/json");
            var response = HttpClient.PostAsync(u, content).Result;

            // Throws if not successful
            response.EnsureSuccessStatusCode();

            return response;
        }


        [NotNull]
        protected HttpResponseMessage PostBinary(NameValueCollection nvc, byte[] data, [CallerMemberName] string methodName = null)
        {
            var u = BuildUrl(methodName, nvc);
            // No Content-Type is set on this content.
            var content = new ByteArrayContent(data);
            var response = HttpClient.PostAsync(u, content).Result;

            // Throws if not successful
            response.EnsureSuccessStatusCode();

            return response;
        }

        [NotNull]
        protected T ReadJsonAsObject<T>([NotNull] HttpResponseMessage response)
        {
            var responseAsString = response.Content.ReadAsStringAsync().Result;
            var obj = JsonConvert.DeserializeObject<T>(responseAsString, _Settings);
            return obj;
        }
    }
}
