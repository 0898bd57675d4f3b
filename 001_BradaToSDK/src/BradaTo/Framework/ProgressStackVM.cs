/*
 * Mirrors the engine's progress stack in a view model. Factory.Get stores the start and end
 * callbacks and subscribes OnProgress to the stack. Each report reads the overall progress and
 * layer name on the reporting thread. On the VM thread it then updates the set of active layer
 * IDs, copies the values into the bound properties, and raises one change notification. It calls
 * onStartProgress or onEndProgress when InProgress flips.
 */
using BradaTo.Controls;
using BradaTo.SDK;
using System;
using System.Collections.Generic;

namespace BradaTo.Framework
{
    /// <summary>
    /// Shows the engine's progress stack. Progress starts with the first layer that reports
    /// Current below Max and ends when every reported layer has reached its Max.
    /// </summary>
    public class ProgressStackVM : VMBase, ProgressStackIVM
    {
        public string Title { get; private set; }
        /// <summary>
        /// True while at least one layer ID last reported Current below Max.
        /// </summary>
        public bool InProgress { get { return activeLayers.Count > 0; } }
        public double OverallProgress { get; private set; }
        /// <summary>
        /// For example, OverallProgress 0.456 gives Math.Round(45.6), shown as 46%.
        /// </summary>
        public string OverallPercentage { get { return Math.Round(OverallProgress * 100) + "%"; } }
        public double LayerMin { get; private set; }
        public double LayerMax { get; private set; }
        public double LayerCurrent { get; private set; }
        public string LayerName { get; private set; }
        public string LayerMessage { get; private set; }

        /// <summary>
        /// Called on the engine's thread; the values are shown and the actions called on the VM
        /// thread.
        /// </summary>
        internal void OnProgress(ProgressHandlerArgs arg)
        {
            // Read before the push, so the task shows the values as they were when this report
            // came.
            double overall = stack.GetOverallProgress();
            UString name = stack.GetLayerName(arg.ProgressID);
            string layerName = name == null ? string.Empty : (string)name;
            string message = arg.OptionalMessage == null ? string.Empty : (string)arg.OptionalMessage;
            VMThread.PushTask(() =>
            {
                bool wasInProgress = InProgress;
                // The HashSet counts repeated reports of a running layer once. A report with
                // Current equal to Max, such as 10 of 10, removes the layer.
                if (arg.Current < arg.Max)
                {
                    activeLayers.Add(arg.ProgressID);
                }
                else
                {
                    activeLayers.Remove(arg.ProgressID);
                }
                OverallProgress = overall;
                LayerMin = arg.Min;
                LayerMax = arg.Max;
                LayerCurrent = arg.Current;
                LayerName = layerName;
                LayerMessage = message;
                // The empty property name tells bindings that every property changed.
                RaisePropertyChanged(string.Empty);
                // Comparing the states before and after this report calls each callback once per
                // transition, not once per report.
                if (!wasInProgress && InProgress)
                {
                    onStartProgress();
                }
                else if (wasInProgress && !InProgress)
                {
                    onEndProgress();
                }
            });
        }

        public class Factory
        {
            public static ProgressStackVM Get(Action onStartProgress, Action onEndProgress)
            {
                ILog.Assert(onStartProgress != null && onEndProgress != null);
                var inst = new ProgressStackVM();
                inst.onStartProgress = onStartProgress;
                inst.onEndProgress = onEndProgress;
                inst.stack = ProgressStack.Instance();
                inst.Title = (string)inst.stack.GetTitle();
                inst.stack.OnProgress += inst.OnProgress;
                return inst;
            }
        }

        private Action onStartProgress;
        private Action onEndProgress;
        private ProgressStack stack;
        /// <summary>
        /// IDs of layers whose last report had Current below Max; only the VM thread touches this
        /// set.
        /// </summary>
        private HashSet<int> activeLayers = new HashSet<int>();
    }
}
