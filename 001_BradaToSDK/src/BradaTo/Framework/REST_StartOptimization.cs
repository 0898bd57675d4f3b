/*
 * Describes the POST call that starts the optimization: the endpoint name, a JSON body built from
 * RequestObject, and the mapping of a 200 response to Result_OK. Any other status code is noted
 * and gives null, which TrimThread treats as a failed call.
 */
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net;

namespace BradaTo.Framework
{
    public class REST_StartOptimization : JsonPostRestCall
    {

        public override string Endpoint
        {
            get
            {
                return "start-optimization";
            }
        }


        public REST_StartOptimization.Request RequestObject { get; private set; }

        public override HttpContent CreateContent()
        {
            // Request has no properties, so the body sent is always the empty object {}.
            var jsonContent = JsonConvert.SerializeObject(RequestObject);
            return new StringContent(jsonContent, Encoding.UTF8, "application/json");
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
                    // .Result blocks the calling thread until the whole body has been read.
                    returnValue = JsonConvert.DeserializeObject<Result_OK>(answerTask.Result);
                    break;
                default:
                    Debugging.Note(this, "Unknown...");
                    break;
            }

            return returnValue;
        }

        #region NESTED DEFINITIONS
        public class Request
        {

        }

        public class Result_OK : JsonRestCallResult
        {
            /// <summary>
            /// Filled from the "message" key of the JSON reply; TrimThread only logs it.
            /// </summary>
            public string message { get; set; }
        }

        #endregion

        #region FACTORY
        public class Factory
        {
            public static REST_StartOptimization Get(Request request)
            {
                var inst = new REST_StartOptimization();
                inst.RequestObject = request;
                return inst;
            }
        }
        #endregion

    }
}
