using System.Net.Http;

namespace BradaTo.Framework
{
    /// <summary>
    /// A GET call to Endpoint, relative to the RestClient's base address.
    /// </summary>
    public abstract class JsonGetRestCall
    {
        public abstract string Endpoint { get; }
        public abstract JsonRestCallResult TryCreateResult(HttpResponseMessage message);
    }
}
