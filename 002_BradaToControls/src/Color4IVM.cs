using System.ComponentModel;

#nullable enable

namespace BradaTo.Controls
{
    /// <summary>
    /// Channels are bytes, so each one lies between 0 and 255, and changes are raised through
    /// INotifyPropertyChanged.
    /// </summary>
    public interface Color4IVM : INotifyPropertyChanged
    {
        //
        // Summary:
        //     Used to transport a wpf widget color.
        byte Red { get; set; }
        byte Green { get; set; }
        byte Blue { get; set; }
        byte Alpha { get; set; }
    }
}
