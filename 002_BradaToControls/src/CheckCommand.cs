/*
 * Wraps a boolean getter and setter pair as a named checkable option. Reading or writing Checked
 * calls the stored delegates, so the state lives with whoever supplied them.
 */
namespace BradaTo.Controls
{
    public class CheckCommand
    {
        public delegate bool IsChecked();
        public delegate void SetChecked(bool newValue);

        private IsChecked isChecked;
        private SetChecked setChecked;

        public string Text { get; private set; }
        public bool Checked { get { return isChecked(); } set { setChecked(value); } }

        public CheckCommand(IsChecked isChecked, SetChecked setChecked, string name)
        {
            this.isChecked = isChecked;
            this.setChecked = setChecked;
            this.Text = name;
        }

    }
}
