using BradaTo.SDK;
using System;
using System.Windows.Input;

namespace BradaTo.Framework
{
    /// <summary>
    /// The command bound to buttons and menu items. It can always execute and hands the command
    /// parameter to its action.
    /// </summary>
    public class VMCmd : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            action(parameter);
        }

        public class Factory
        {
            public static VMCmd Get(Action<object> action)
            {
                ILog.Assert(action != null);
                var inst = new VMCmd();
                inst.action = action;
                return inst;
            }
        }

        private Action<object> action;
    }
}
