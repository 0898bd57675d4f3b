/*
 * Describes the GET call that polls optimization progress. It sends no body, and a 200 response is
 * deserialized into Result_OK with status and data strings. Other status codes are noted and yield
 * null.
 */
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net;

namespace BradaTo.Framework
{
    public class REST_StatusOptimization : JsonGetRestCall
    {
        public override string Endpoint
        {
            get
            {
                return "status-optimization";
            }
        }

        /// <summary>
        /// Tries to create a result from the response message.
        /// </summary>
        public override JsonRestCallResult TryCreateResult(HttpResponseMessage message)
        {
            Debugging.Assert(this, message != null);

            JsonRestCallResult returnValue = null;

            switch (message.StatusCode)
            {
                case HttpStatusCode.OK: // value 200
                    Task<string> answerTask = message.Content.ReadAsStringAsync();
                    Task.WhenAll(answerTask);
                    // .Result blocks until the body is read; malformed JSON makes
                    // DeserializeObject throw.
                    returnValue = JsonConvert.DeserializeObject<Result_OK>(answerTask.Result);
                    break;
                default:
                    Debugging.Note(this, "Unknown...");
                    break;
            }

            return returnValue;
        }

        #region NESTED DEFINITIONS
        public class Result_OK : JsonRestCallResult
        {
            /// <summary>
            /// TrimThread stops polling when status equals "completed" and shows any other value as
            /// status text.
            /// </summary>
            public string status { get; set; }
            public string data { get; set; }
        }
        #endregion

        #region FACTORY
        public class Factory
        {
            public static REST_StatusOptimization Get()
            {
                // Each poll uses a new instance, since the call holds no state.
                var inst = new REST_StatusOptimization();
                return inst;
            }
        }
        #endregion

    }
}
