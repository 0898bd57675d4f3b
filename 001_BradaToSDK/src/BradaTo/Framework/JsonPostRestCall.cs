using System.Net.Http;

namespace BradaTo.Framework
{
    /// <summary>
    /// A POST call to Endpoint, relative to the RestClient's base address, with the body CreateContent gives.
    /// </summary>
    public abstract class JsonPostRestCall
    {
        public abstract string Endpoint { get; }
        public abstract HttpContent CreateContent();
        public abstract JsonRestCallResult TryCreateResult(HttpResponseMessage message);
    }
}
