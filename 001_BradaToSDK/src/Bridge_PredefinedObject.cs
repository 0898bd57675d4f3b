namespace BradaTo.SDK {
    public enum Bridge_PredefinedObject {
        /// <summary>
        /// Because _Unknown is -1, Bridge is 0. So default(Bridge_PredefinedObject) is Bridge, not
        /// _Unknown.
        /// </summary>
        _Unknown = -1,	// bridge_predefval_key is NULL/ no object is selected
        Bridge ,
        Pier
    }
}
