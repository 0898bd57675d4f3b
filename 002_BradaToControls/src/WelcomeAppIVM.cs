/*
 * Abstract welcome-screen model adding a read-only welcome text and a main menu whose setter only
 * subclasses may use.
 */
namespace BradaTo.Controls
{
    public abstract class WelcomeAppIVM : BaseControlIVM
    {
        public abstract string IDS_Welcome_WelcomeText { get; }
        public abstract MainMenuVM MainMenu { get; protected set; }
    }
}
