/*
 * Defines a log entry as a settable timestamp and text, both strings. The subclass starts with
 * fixed sample values.
 */
namespace BradaTo.Controls
{
    public abstract class LogMessageIVM
    {
        public abstract string TimeStamp { get; set; }
        public abstract string Text { get; set; }
    }

    class LogMessageMock : LogMessageIVM
    {
        public override string TimeStamp { get; set; } = "2020-06-10 16:40";
        public override string Text { get; set; } = "Don't ever underestimate logging...";
    }
}
