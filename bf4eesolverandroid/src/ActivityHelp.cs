/*
 * Shows the static help layout and reports a Canceled result when the user backs out.
 */
using System;
using Android.App;
using Android.OS;

namespace bf4eesolverandroid
{
    [Activity(Label = "ActivityHelp")]
    public class ActivityHelp : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Help);
            Title = GetString(Resource.String.ApplicationHelpScreenTitle);
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            SetResult(Result.Canceled);
            Finish();
        }
    }
}
