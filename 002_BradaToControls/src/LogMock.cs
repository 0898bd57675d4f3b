/*
 * Provides a log view model preloaded with a title, three sample messages with ascending
 * timestamps, and details hidden.
 */
namespace BradaTo.Controls
{
    public class LogMock : LogIVM
    {
        public string IDS_Main_LogMessages { get; set; }

        public IUIGroup<LogMessageIVM> Messages { get; private set; }

        public bool ShowDetails { get; set; }

        
        public LogMock()
        {
            this.IDS_Main_LogMessages = "Application Log";

            // The initializer adds the messages in order, so Zeile3 is last and appears at the
            // bottom in LogControl.
            Messages = new UIMockGroup<LogMessageIVM>() {
                new LogMessageMock() { Text = "Zeile1", TimeStamp = "2020-06-10 16:45" },
                new LogMessageMock() { Text = "Zeile2", TimeStamp = "2020-06-10 16:46" },
                new LogMessageMock() { Text = "Zeile3", TimeStamp = "2020-06-10 16:52" }
            };            

            ShowDetails = false;
        }
    }

}
