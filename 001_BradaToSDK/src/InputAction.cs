namespace BradaTo.SDK
{
    /// <summary>
    /// Enumeration of input actions
    /// </summary>
    public enum InputAction
    {
        /// <summary>
        /// The key or button was released.
        /// </summary>
        Release = 0 ,

        /// <summary>
        /// The key or button was pressed.
        /// </summary>
        Press = 1,

        /// <summary>
        /// The key was held down until it repeated.
        /// </summary>
        Repeat = 2,

        /// <summary>
        /// Invalid value
        /// </summary>
        Invalid = 3
    }
}
