/*
 * Shows every stored unlock code in a list. PopulateCollection copies the rows from DatabaseHelper
 * into an ObservableCollection, which is then handed to AdapterSavedCodes. The adapter deletes
 * from this same instance, so the collection and the screen stay in step. An empty-state text view
 * appears whenever the collection has no items.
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
    [Activity(Label = "ActivitySavedCodes")]
    public class ActivitySavedCodes : Activity
    {
        private ListView listViewSavedCodesList;
        private Button buttonDeleteSavedCode;
        private ObservableCollection<SavedCodes> savedCodesCollection;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ActivitySavedCodesLayout);
            Title = GetString(Resource.String.ActivitySavedCodesTitle);

            // Must run before the adapter is built, because the adapter keeps the collection
            // reference it is given.
            PopulateCollection();

            listViewSavedCodesList = FindViewById<ListView>(Resource.Id.ActivitySavedCodesListView);
            listViewSavedCodesList.Adapter = new AdapterSavedCodes(this, savedCodesCollection);

            TextView emptyTextView = FindViewById<TextView>(Resource.Id.ActivitySavedCodesListViewEmpty);
            listViewSavedCodesList.EmptyView = emptyTextView;

            buttonDeleteSavedCode = FindViewById<Button>(Resource.Id.AdapterListViewSavedCodesButtonDelete);
        }

        private void PopulateCollection()
        {
            savedCodesCollection = new ObservableCollection<SavedCodes>();
            var savedCodes = DatabaseHelper.GetSavedCodes();

            // The table query runs here, at the point where it is enumerated.
            foreach (SavedCodes sc in savedCodes)
            {
                savedCodesCollection.Add(sc);
            }
        }
    }
}
