/*
 * Fixed sample main window: a title, menu, main control and log mocks, with the UI enabled.
 */
namespace BradaTo.Controls
{
    public class KorFinNetWindowMock : KorFinNetWindowIVM
    {
        /// <summary>
        /// This property is never assigned, so it holds default(ColorTheme), which is Light, the
        /// first enum member.
        /// </summary>
        public ColorTheme ColorTheme { get; }

        public string WindowTitle { get; } = "KorFin.Net";
        public MainMenuVM MainMenu { get; } = new MainMenuMock();
        public BaseControlIVM MainControl { get; } = new AlignmentOptimizationMock();
        public LogIVM Log { get; } = new LogMock();
        public bool IsUIEnabled { get; } = true;

        public KorFinNetWindowMock()
        {
        }
    }
}
