/*
 * Abstract item base exposing a display name, tooltip text and editability flag.
 */
namespace BradaTo.Controls {
    public abstract class PropIVM : ItemIVM {
        public abstract string LocalizedName { get; }
        public string Tooltip { get ; protected set; }
        public abstract bool IsEditable { get; }
    }
}
