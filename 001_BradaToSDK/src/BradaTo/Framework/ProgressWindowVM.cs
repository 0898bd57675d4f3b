/*
 * Supplies the progress window's title and a progress stack. The two callbacks are handed to the
 * stack, and KorFinNetApp passes callbacks that show and hide the progress window.
 */
using BradaTo.Controls;
using BradaTo.SDK;
using System;

namespace BradaTo.Framework
{
    public class ProgressWindowVM : VMBase, ProgressWindowIVM
    {
        public string WindowTitle { get; private set; }

        public ProgressStackIVM ProgressStack { get; private set; }

        public class Factory
        {
            public static ProgressWindowVM Get(Action onStartProgress, Action onEndProgress)
            {
                var inst = new ProgressWindowVM();
                inst.WindowTitle = (string)T.Get(IDS.IDS_ProgressWindow_Title);
                inst.ProgressStack = ProgressStackVM.Factory.Get(onStartProgress, onEndProgress);
                return inst;
            }
        }
    }
}
