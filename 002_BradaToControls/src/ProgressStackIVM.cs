using System.Windows;

namespace BradaTo.Controls
{
    /// <summary>
    /// This control allows to show progress on different levels
    /// </summary>
    public interface ProgressStackIVM
    {
		 string Title { get; }
		 bool InProgress { get; }
		 double OverallProgress { get; }
		 string OverallPercentage { get; }
		 /// <summary>
		 /// LayerCurrent is read against LayerMin and LayerMax. For example, min 0, max 200 and
		 /// current 50 is a quarter of the way through the layer.
		 /// </summary>
		 double LayerMin { get; }
		 double LayerMax { get; }
		 double LayerCurrent { get; }
		 string LayerName { get; }
		 string LayerMessage { get; }
	}
}
