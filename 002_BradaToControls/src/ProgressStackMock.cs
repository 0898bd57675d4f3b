namespace BradaTo.Controls
{
    /// <summary>
    /// Model for progress control with some data
    /// </summary>
    public class ProgressStackMock : ProgressStackIVM
    {
        /// <summary>
        /// Gets a value indicating whether [in progress].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [in progress]; otherwise, <c>false</c>.
        /// </value>
        public bool InProgress { get; }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; } = "Progress";

        /// <summary>
        /// Gets the overall progress.
        /// </summary>
        /// <value>
        /// The overall progress.
        /// </value>
        public double OverallProgress { get; } = 0.5;

        /// <summary>
        /// Gets the overall percentage.
        /// </summary>
        /// <value>
        /// The overall percentage.
        /// </value>
        public string OverallPercentage { get; } = "50%";

        /// <summary>
        /// Gets the layer minimum.
        /// </summary>
        /// <value>
        /// The layer minimum.
        /// </value>
        public double LayerMin { get; }

        /// <summary>
        /// Gets the layer maximum.
        /// </summary>
        /// <value>
        /// The layer maximum.
        /// </value>
        public double LayerMax { get; } = 100;

        /// <summary>
        /// Gets the layer current.
        /// </summary>
        /// <value>
        /// The layer current.
        /// </value>
        public double LayerCurrent { get; } = 70;

        /// <summary>
        /// Gets the name of the layer.
        /// </summary>
        /// <value>
        /// The name of the layer.
        /// </value>
        public string LayerName { get; } = "A lot to do...";

        /// <summary>
        /// Gets the layer message.
        /// </summary>
        /// <value>
        /// The layer message.
        /// </value>
        public string LayerMessage { get; } = "Think about meaning...";
    }
}
