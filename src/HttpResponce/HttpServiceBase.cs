/*
 * Sends HTTP requests to the API for the service classes through one HttpClient per instance on an
 * AndroidClientHandler. GET returns the body text, POST returns the raw response, and both return
 * null on any exception.
 */
using Android.Content.PM;
using VallaVik.Model;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Android.Net;

namespace VallaVik.HttpResponce
{
    public class HttpServiceBase
    {
        protected HttpClient _httpClient;
        protected HttpRequestMessage _httpRequestMessage;

        protected const string BaseUrl = "https://apiuat.college.example/Api/";

        public HttpServiceBase()
        {
            AndroidClientHandler handler = new AndroidClientHandler();
            _httpClient = new HttpClient(handler);
        }

        public async Task<string> GetAsync(string apiPath)
        {
            try
            {
                // apiPath is relative with no leading slash, since BaseUrl ends in one.
                var url = BaseUrl + apiPath;
                var response = await _httpClient.GetAsync(new Uri(url));
                // A non-2xx status throws here and is caught, so callers see null for both network
                // and HTTP errors.
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public async Task<HttpResponseMessage> PostAsync(string apiPath, string content)
        {
            try
            {
                var url = BaseUrl + apiPath;
                // Replaced on every call, so the field only holds the latest request.
                _httpRequestMessage = new HttpRequestMessage();
                _httpRequestMessage.Content = new StringContent(content, Encoding.UTF8, "application/json");
                _httpRequestMessage.Method = HttpMethod.Post;

                _httpRequestMessage.RequestUri = new Uri(url);
                return await _httpClient.SendAsync(_httpRequestMessage);
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
