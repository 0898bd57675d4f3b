/*
 * Welcome-screen model that returns the fixed text "Willkommen" on every read and creates its
 * MainMenuMock once in the constructor.
 */
using System.Windows;

namespace BradaTo.Controls
{
    public class WelcomeAppMock : WelcomeAppIVM
    {
        public override string IDS_Welcome_WelcomeText => "Willkommen";
        public override MainMenuVM MainMenu { get; protected set; }

        public WelcomeAppMock()
        {
            MainMenu = new MainMenuMock();
        }
    }
}
