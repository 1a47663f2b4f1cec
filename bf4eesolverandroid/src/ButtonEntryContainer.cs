/*
 * Bundles one location's button, its text box and its location name. The values are fixed at
 * construction and read through getters, so a click handler can reach the matching text field and
 * name from a single object.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace bf4eesolverandroid
{
    public class ButtonEntryContainer
    {
        private Button button;
        private EditText editText;
        private string location;

        public ButtonEntryContainer(Button button, EditText editText, string location)
        {
            this.button = button;
            this.editText = editText;
            this.location = location;
        }

        public Button Button
        {
            get { return this.button; }
        }

        public EditText EditText
        {
            get { return this.editText; }
        }
        
        public string Location
        {
            get { return this.location; }
        }
    }
}
