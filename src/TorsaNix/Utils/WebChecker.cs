using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorsaNix.Utils
{
    public static class WebChecker
    {
        private static readonly HttpClient _httpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

        /// <summary>
        /// A coroutine that gets url and, once it answers, calls onSuccess for a success status
        /// and onFailure otherwise (either may be null).
        /// </summary>
        public static IEnumerator WebRequest(Action onSuccess, Action onFailure, string url)
        {
            Task<HttpResponseMessage> request = _httpClient.GetAsync(url);
            while (!request.IsCompleted)
            {
                yield return null;
            }

            if (request.Status == TaskStatus.RanToCompletion && request.Result.IsSuccessStatusCode)
            {
                onSuccess?.Invoke();
            }
            else
            {
                onFailure?.Invoke();
            }
        }
    }
}
