namespace BradaTo.SDK {
    // Function pointer to the sink.
    public delegate void ChangedCallback(ChangedHandlerArgs arg);
}
