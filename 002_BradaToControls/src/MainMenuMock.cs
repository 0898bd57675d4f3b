namespace BradaTo.Controls
{
    /// <summary>
    /// Mock for main menu, which does nothing
    /// </summary>
    public class MainMenuMock : MainMenuVM
    {
    }
}
