/*
 * Describes the POST call that uploads trail elements: the endpoint name, a JSON body built from
 * RequestObject, and how a response becomes a result object. Only status 200 yields a result,
 * deserialized as Result_OK; any other status is noted and null is returned.
 */
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net;

namespace BradaTo.Framework
{
    public class REST_SetTrailElements : JsonPostRestCall
    {

        public override string Endpoint
        {
            get
            {
                return "set-trail-elements";
            }
        }


        public REST_SetTrailElements.Request RequestObject { get; private set; }

        public override HttpContent CreateContent()
        {
            // Newtonsoft uses the property names as keys and writes null values. So a request with
            // name "bla" and no description gives
            // {"file_string":"...","name":"bla","description":null}.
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
                    // .Result blocks until the body has been read as a string.
                    returnValue = JsonConvert.DeserializeObject<Result_OK>(answerTask.Result);
                    break;
                default:
                    // TrimThread treats the null result as a failed call and ends the job.
                    Debugging.Note(this, "Unknown...");
                    break;
            }

            return returnValue;
        }

        #region NESTED DEFINITIONS
        public class Request
        {
            /// <summary>
            /// These lower-case property names are the JSON keys that are sent.
            /// </summary>
            public string file_string { get; set; }
            public string name { get; set; }
            public string description { get; set; }
        }

        public class Result_OK : JsonRestCallResult
        {
            public string message { get; set; }
        }
        public class Result_ValidationError : JsonRestCallResult
        {
            public string loc { get; set; }
            public string msg { get; set; }
            public string type { get; set; }
        }
        #endregion

        #region FACTORY
        public class Factory
        {
            public static REST_SetTrailElements Get(Request request)
            {
                var inst = new REST_SetTrailElements();
                inst.RequestObject = request;
                return inst;
            }
        }
        #endregion

    }
}
