namespace BradaTo.SDK
{
	// Function pointer to the sink.
	public delegate void BagelCallback(BradaTo.SDK.BagelHandlerArgs arg);
}
