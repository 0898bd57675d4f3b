/*
 * Shows the most recent log messages that fit in the control's height. It keeps its own
 * ObservableCollection bound to theMessages and fills it from the LogIVM in the DataContext. As
 * the log reports additions it appends them and drops the oldest once over the limit. After each
 * layout pass the limit is recomputed from the list height, trimming or refilling the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace BradaTo.Controls
{
    /// <summary>
    /// Interaktionslogik für LogControl.xaml
    /// </summary>
    public partial class LogControl : UserControl
    {
        public LogControl()
        {
            InitializeComponent();

            MessagesToDisplay = new ObservableCollection<LogMessageIVM>();
            // ItemsSource is set only here, so later updates change only the content of
            // MessagesToDisplay.
            this.theMessages.ItemsSource = MessagesToDisplay;

            this.LayoutUpdated += LogControl_LayoutUpdated;
            this.DataContextChanged += LogControl_DataContextChanged;
        }


        private int _NumMessagesToDisplay = 5;
        /// <summary>
        /// Shrinking removes the oldest entries from the front. Growing clears and refills from the
        /// log, but only when the DataContext is a LogIVM; otherwise the old limit is kept.
        /// </summary>
        private int NumMessagesToDisplay {
            get
            {
                return _NumMessagesToDisplay;
            }
            set
            {
                if (value != _NumMessagesToDisplay)
                {
                    if (value < _NumMessagesToDisplay)
                    {
                        while (MessagesToDisplay.Count > value)
                            MessagesToDisplay.RemoveAt(0);

                        _NumMessagesToDisplay = value;
                    }

                    if (value > _NumMessagesToDisplay && DataContext != null)
                    {
                        var log = DataContext as LogIVM;

                        if(log != null)
                        {
                            _NumMessagesToDisplay = value;
                            MessagesToDisplay.Clear();
                            InitMessagesToDisplay(log.Messages);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The old log is unsubscribed before the new one is subscribed, so only one log's
        /// additions reach this control.
        /// </summary>
        private void LogControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // handle old DataContext, if existing
            if(e.OldValue != null)
            {
                var oldLog = e.OldValue as LogIVM;

                if(oldLog != null)
                {
                    oldLog.Messages.CollectionChanged -= Messages_CollectionChanged;
                }
            }

            this.MessagesToDisplay.Clear();

            // now handle new DataContext
            if(e.NewValue != null)
            {
                var newLog = e.NewValue as LogIVM;

                if(newLog != null)
                {
                    InitMessagesToDisplay(newLog.Messages);
                    newLog.Messages.CollectionChanged += Messages_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Copies the last NumMessagesToDisplay messages in order. With 8 messages and a limit of
        /// 5, indexes 3 to 7 are added; an empty log adds nothing.
        /// </summary>
        private void InitMessagesToDisplay(IUIGroup<LogMessageIVM> messages)
        {
            if (messages.Count > 0)
            {
                var num = messages.Count;
                var idx_start = Math.Max(0, num - NumMessagesToDisplay);
                for (var i = idx_start; i < num; i++)
                    MessagesToDisplay.Add(messages[i]);
            }
        }

        /// <summary>
        /// Only the first new item of an Add is taken. Other actions add nothing but still trim to
        /// the limit.
        /// </summary>
        private void Messages_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                var msg = (LogMessageIVM)e.NewItems[0];
                
                if(msg != null)
                {
                    MessagesToDisplay.Add(msg);
                }                
            }

            while (MessagesToDisplay.Count > NumMessagesToDisplay)
                MessagesToDisplay.RemoveAt(0);                    
        }

        public ObservableCollection<LogMessageIVM> MessagesToDisplay { get; private set; }


        private void LogControl_LayoutUpdated(object sender, EventArgs e)
        {
            // This assumes about 15 units per row, minus one row. A height of 100 gives 5.67;
            // adding 0.5 gives 6.17, which rounds to 6. A zero height gives -0.5, which rounds to
            // 0 and empties the list.
            var fittingRows = theMessages.ActualHeight / 15 - 1;
            var actuallyFitting = (int)Math.Round(fittingRows + 0.5);

            NumMessagesToDisplay = actuallyFitting;
        }
    }
}
