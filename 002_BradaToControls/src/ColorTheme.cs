/*
 * Names the two colour themes the application can switch between.
 */
namespace BradaTo.Controls
{
    public enum ColorTheme
    {
        Light,
        Dark
    }
}
