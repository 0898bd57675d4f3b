/*
 * Supplies a fixed location path and the given description for a location dialog view model. CMD
 * is never assigned, so it stays null.
 */
using System.Windows.Input;


namespace BradaTo.Controls
{
    class LocationDialogMock : LocationDialogIVM
    {
        public LocationDialogMock(string description)
        {
            LocationString = "c:/somewhere/is/a.file";
            Description = description;
        }

        public string LocationString { get; set; }


        public string Description { get; private set; }

        public ICommand CMD { get; private set; }
        
    }
}
