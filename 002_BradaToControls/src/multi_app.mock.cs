/*
 * Fixed sample app manager: welcome app, log and progress-stack mocks, with the UI enabled.
 */
namespace BradaTo.Controls
{
    public class MultiAppMock : MultiAppIVM
    {
        /// <summary>
        /// This property is never assigned, so it reads as Light, the zero value of ColorTheme.
        /// </summary>
        public ColorTheme ColorTheme { get; }

        public string WindowTitle { get; } = "AppManager";

        public BaseControlIVM ActiveAppVM { get; } = new WelcomeAppMock();

        public LogIVM Log { get; } = new LogMock();

        public bool IsUIEnabled { get; } = true;

        public ProgressStackIVM ProgressStack { get; } = new ProgressStackMock();

        public MultiAppMock()
        {
        }
    }
}
