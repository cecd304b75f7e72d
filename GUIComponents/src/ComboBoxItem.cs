/*
 * Holds a display caption and an arbitrary payload object, both fixed at construction.
 */
namespace GUIComponents
{
    public class ComboBoxItem
    {
        private object Value;
        private string Text;

        public ComboBoxItem(string text, object value)
        {
            this.Text = text;
            this.Value = value;
        }

        public object GetValue()
        {
            return this.Value;
        }

        /// <summary>
        /// Lists that render items through ToString show this caption.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }


    }
}
