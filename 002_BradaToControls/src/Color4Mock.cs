/*
 * Minimal colour item whose channel defaults make an opaque magenta (R 255, G 0, B 255, A 255).
 * Nothing in this class raises PropertyChanged.
 */
namespace BradaTo.Controls
{
    public class Color4Mock : ItemIVM, Color4IVM
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public byte Green { get; set; }
        public byte Red { get; set; } = 255;
        public byte Blue { get; set; } = 255;
        public byte Alpha { get; set; } = 255;
    }
}
