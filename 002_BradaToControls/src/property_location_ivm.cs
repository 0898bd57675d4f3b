/*
 * Abstract property exposing an editable location text and a command, CMD.
 */
namespace BradaTo.Controls
{
    public abstract class Property_Location_IVM : Property_IVM
    {
        public abstract  string LocationString { get; set; }
        public abstract System.Windows.Input.ICommand CMD { get; }
    }
}
