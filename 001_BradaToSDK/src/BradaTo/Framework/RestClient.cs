/*
 * Sends GET and POST calls through one HttpClient that Factory.Get builds with a base address and
 * a Basic authorization header. Both TryRequest overloads hand TrySend a lambda that starts the
 * request, plus the call's own result builder. TrySend awaits the response and turns network
 * failures and timeouts into null. It then copies the status code onto any result the call made.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace BradaTo.Framework
{
    /// <summary>
    /// Sends REST calls to one base address with basic authentication. No response, or one the call
    /// makes no result of, gives null.
    /// </summary>
    public class RestClient
    {
        public Task<JsonRestCallResult> TryRequest(JsonPostRestCall call)
        {
            return TrySend(() => client.PostAsync(call.Endpoint, call.CreateContent()), call.TryCreateResult);
        }

        public Task<JsonRestCallResult> TryRequest(JsonGetRestCall call)
        {
            return TrySend(() => client.GetAsync(call.Endpoint), call.TryCreateResult);
        }

        private async Task<JsonRestCallResult> TrySend(Func<Task<HttpResponseMessage>> send, Func<HttpResponseMessage, JsonRestCallResult> createResult)
        {
            HttpResponseMessage response;
            try
            {
                response = await send();
            }
            catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
            {
                Debugging.Note(this, ex.Message);
                return null;
            }
            JsonRestCallResult result = createResult(response);
            if (result != null)
            {
                // A non-success status still yields a result whenever the call's builder makes
                // one, so callers check StatusCode.
                result.StatusCode = response.StatusCode;
            }
            return result;
        }

        #region FACTORY
        public class Factory
        {
            public static RestClient Get(string baseAddress, string user, string password)
            {
                var inst = new RestClient();
                inst.client = new HttpClient { BaseAddress = new Uri(baseAddress) };
                // For example, user a and password b encode "a:b" as YTpi.
                string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
                inst.client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
                return inst;
            }
        }
        #endregion

        private HttpClient client;
    }
}
