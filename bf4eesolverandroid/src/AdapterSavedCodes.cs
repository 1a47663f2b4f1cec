/*
 * Binds saved unlock codes to list rows, filling four text fields per row and wiring a delete
 * button that asks for confirmation. A delete removes the entry from the shared collection by list
 * position and from the database by row Id, then refreshes the list. Rows are reused, so the
 * button's Tag is the link between a click and the row's current position.
 */
using System;
using System.Collections.ObjectModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace bf4eesolverandroid
{
    public class AdapterSavedCodes : BaseAdapter<SavedCodes>
    {
        private ObservableCollection<SavedCodes> items;
        private Activity context;

        public AdapterSavedCodes(Activity context, ObservableCollection<SavedCodes> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Item ids are simply positions, so they shift after a delete.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        public override SavedCodes this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            Button buttonDelete;
            View view = convertView;

            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.AdapterSavedCodesItem, null);
                buttonDelete = view.FindViewById<Button>(Resource.Id.AdapterListViewSavedCodesButtonDelete);

                // The handler is attached only once, when a row is first inflated. It reads the
                // position from Tag at click time instead of capturing it, because a recycled row
                // later shows a different item.
                buttonDelete.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    int deletePosition = (int)(sender as Button).Tag;
                    var itemDelete = items[deletePosition];

                    AlertDialog.Builder alert = new AlertDialog.Builder(context);
                    alert.SetMessage(string.Format("Are you sure you want to delete the following:\r\nId: {0}\r\nPlayer: {1}\r\nCode: {2}?", itemDelete.Id, itemDelete.PlayerName, itemDelete.Code));
                    alert.SetTitle("Delete Saved Code?");
                    alert.SetPositiveButton("OK", (_, ev) =>
                    {
                        // Runs only after the user confirms; Cancel just closes the dialog.
                        RemoveItem(sender, e, itemDelete.Id, deletePosition);
                    });
                    alert.SetNegativeButton("Cancel", (_, ev) =>
                    {
                        return;
                    });
                    alert.Create().Show();
                });


                buttonDelete.Tag = position;
            }
            else
            {
                buttonDelete = view.FindViewById<Button>(Resource.Id.AdapterListViewSavedCodesButtonDelete);
                // A recycled row already has its handler, so only the Tag needs refreshing to the
                // new position.
                buttonDelete.Tag = position;
            }

            SavedCodes item = items[position];
            var textViewId = view.FindViewById<TextView>(Resource.Id.AdapterListViewSavedCodesTextViewId);
            textViewId.Text = string.Format("Unlock Id: {0}", item.Id);

            var textViewDateTime = view.FindViewById<TextView>(Resource.Id.AdapterListViewSavedCodesTextViewDateTime);
            // Shows the day, the abbreviated month name, a four-digit year and a 24-hour time.
            textViewDateTime.Text = string.Format("Unlocked On: {0:dd-MMM-yyyy HH:mm}", item.DateTime);

            var textViewPlayerName = view.FindViewById<TextView>(Resource.Id.AdapterListViewSavedCodesTextViewPlayerName);
            textViewPlayerName.Text = string.Format("Player Name: {0}", item.PlayerName);

            var textViewCode = view.FindViewById<TextView>(Resource.Id.AdapterListViewSavedCodesTextViewCode);
            textViewCode.Text = string.Format("Unlock Code: {0}", item.Code);

            return view;
        }

        private void RemoveItem(object sender, EventArgs e, int itemId, int collectionPosition)
        {
            // The position selects the collection entry and the Id selects the database row.
            // NotifyDataSetChanged then rebinds the rows, retagging later ones with their shifted
            // positions.
            items.RemoveAt(collectionPosition);
            DatabaseHelper.DeleteSavedCode(itemId);
            this.NotifyDataSetChanged();
        }
    }
}
