using BradaTo.Controls;
using BradaTo.SDK;
using System;

namespace BradaTo.Framework
{
    public class LogMessageVM : LogMessageIVM
    {
        public override string TimeStamp { get; set; }
        public override string Text { get; set; }
    }

    /// <summary>
    /// The log shown in the main window: every message of the engine's log handler, oldest first.
    /// </summary>
    public class WPFLogVM : VMBase, LogIVM
    {
        public string IDS_Main_LogMessages { get; private set; }
        public IUIGroup<LogMessageIVM> Messages { get { return messages; } }
        public bool ShowDetails { get; set; }

        /// <summary>
        /// Called on the engine's thread. The message is added on the VM thread, because the
        /// group is bound to the view.
        /// </summary>
        internal void OnMessage(LogMessageHandlerArgs arg)
        {
            var message = new LogMessageVM();
            message.TimeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            message.Text = arg.Message == null ? string.Empty : (string)arg.Message;
            VMThread.PushTask(() => messages.Add(message));
        }

        public class Factory
        {
            public static WPFLogVM Get(EventLogHandler logHandler)
            {
                ILog.Assert(logHandler != null);
                var inst = new WPFLogVM();
                inst.IDS_Main_LogMessages = (string)T.Get(IDS.IDS_Bagel_LogMessages);
                logHandler.OnMessage += inst.OnMessage;
                return inst;
            }
        }

        private UIGroup<LogMessageIVM> messages = new UIGroup<LogMessageIVM>();
    }
}
