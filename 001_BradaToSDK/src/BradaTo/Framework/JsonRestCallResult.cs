using System.Net;

namespace BradaTo.Framework
{
    /// <summary>
    /// Base of every REST result; RestClient sets the response's status code.
    /// </summary>
    public class JsonRestCallResult
    {
        public HttpStatusCode StatusCode { get; set; }
    }
}
