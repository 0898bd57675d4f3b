namespace BradaTo.Controls
{
    /// <summary>
    /// View model of a page that a main window shows as its main control.
    /// </summary>
    public interface BaseControlIVM
    {
    }
}
