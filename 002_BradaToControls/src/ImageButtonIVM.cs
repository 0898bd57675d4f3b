/*
 * Abstract base for an image button's view model: tooltip, command, enabled flag and icon. Each is
 * virtual with a protected setter, so only subclasses assign them.
 */
using System.Windows.Input;

namespace BradaTo.Controls
{
    public abstract class ImageButtonIVM
    {
        public virtual string Tooltip { get; protected set; }
        public virtual ICommand CMD { get; protected set; }
        public virtual bool IsEnabled { get; protected set; }
        public virtual IconIVM Icon { get; protected set; }
    }
}
