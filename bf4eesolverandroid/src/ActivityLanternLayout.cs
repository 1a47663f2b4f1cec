/*
 * Lets the user mark which numbered lanterns are lit for one location, using up to twenty buttons,
 * and hands that choice back to the activity that started it. OnCreate reads three extras from the
 * intent: the location, a comma-separated list of lit lantern numbers and an EditText id. It then
 * collects the lantern buttons, parses the list and highlights the buttons that match. Each
 * lantern click toggles its number in a shared list and flips the button's background. OK sorts
 * the list, packs it with the location and id into the result intent, and finishes after an
 * optional reminder dialog; Cancel and Back return Canceled.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace bf4eesolverandroid
{
    [Activity(Label = "ActivityLanternLayout", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class ActivityLanternLayout : Activity
    {
        /// <summary>
        /// Holds only the buttons actually found in the layout. Every later loop walks this list,
        /// so it must be filled before handlers are attached or colours are set.
        /// </summary>
        private List<Button> lanternButtons;

        private string locationName;
        private string lanternsOn;
        /// <summary>
        /// Id of the caller's text box, or 0 when the extra is absent. It is not used here; it is
        /// only echoed back so the caller knows which field to fill.
        /// </summary>
        private int editTextId;

        /// <summary>
        /// Lantern numbers currently lit, in the order they were added. OK sorts it before building
        /// the result string.
        /// </summary>
        private List<int> lanternsOnList;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.ActivityLanternLayout);
            Title = GetString(Resource.String.ActivityLanternLayoutTitle);

            lanternButtons = new List<Button>();
            lanternsOnList = new List<int>();

            locationName = Intent.GetStringExtra("Location");
            lanternsOn = Intent.GetStringExtra("LanternsOn");
            editTextId = Intent.GetIntExtra("EditTextId", 0);

            // The order matters: buttons must be collected before handlers and colours touch them,
            // and the list must be parsed before SetLanternBackgroundColour compares against it.
            AddButtons();
            ConnectButtonEventHandlers();
            SetLocationTitle();
            SetLanternsOnList();
            SetLanternBackgroundColour();
        }

        private void SetLocationTitle()
        {
            if (locationName != null)
            {
                TextView tv = FindViewById<TextView>(Resource.Id.ActivityLanternLayoutLabelLocationName);
                tv.Text = string.Format("Button Location: {0}", locationName);
            }
        }

        private void SetLanternsOnList()
        {
            // Null or empty input leaves the list empty, so every button keeps its layout
            // background. Empty pieces are dropped, so "2,,5" gives 2 and 5, and a non-numeric
            // piece makes Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(lanternsOn))
            {
                string[] tempLanterns = lanternsOn.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string tempLanternNumber in tempLanterns)
                {
                    lanternsOnList.Add(Convert.ToInt32(tempLanternNumber));
                }
            }
        }

        private void SetLanternBackgroundColour()
        {
            foreach (Button lanternButton in lanternButtons)
            {
                // Each button's Tag must hold its lantern number as text. Only lit buttons are
                // changed here, since unlit ones already show the layout's default background.
                int lanternNumber = Convert.ToInt32(lanternButton.Tag.ToString());
                if (lanternsOnList.Contains(lanternNumber))
                    lanternButton.SetBackgroundResource(Resource.Drawable.LanternButtonSelected);
            }
        }

        private void AddButtons()
        {
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton1));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton2));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton3));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton4));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton5));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton6));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton7));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton8));

            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton9));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton10));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton11));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton12));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton13));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton14));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton15));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton16));

            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton17));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton18));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton19));
            AddButton(FindViewById<Button>(Resource.Id.ActivityLanternLayoutButton20));
        }

        private void AddButton(Button button)
        {
            // FindViewById returns null for an id missing from the layout, so such buttons are
            // skipped and the screen may hold fewer than twenty lanterns.
            if (button != null)
                lanternButtons.Add(button);
        }

        private void ConnectButtonEventHandlers()
        {
            foreach (Button lanternButton in lanternButtons)
            {
                lanternButton.Click += new EventHandler(LanternButton_Click);
            }

            Button buttonOk = FindViewById<Button>(Resource.Id.ActivityLanternLayoutButtonOk);
            buttonOk.Click += new EventHandler(ButtonOk_Click);

            Button buttonCancel = FindViewById<Button>(Resource.Id.ActivityLanternLayoutButtonCancel);
            buttonCancel.Click += new EventHandler(ButtonCancel_Click);
        }

        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivityLanternLayout));
            this.SetResult(Result.Canceled, intent);
            this.Finish();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivityLanternLayout));

            // Example: starting from "3", tapping 7 then 1 leaves [3, 7, 1], which becomes
            // "1,3,7". An empty list gives an empty string.
            lanternsOnList.Sort();
            string lanternsOnString = string.Join(",", lanternsOnList.ToArray());

            intent.PutExtra("ResultLocation", locationName);
            intent.PutExtra("ResultLanternsOn", lanternsOnString);
            intent.PutExtra("ResultEditTextId", editTextId);

            this.DisplayButtonReminder(intent);
        }

        private void DisplayButtonReminder(Intent intent)
        {
            // Every location except the initial state needs the reminder acknowledged first. The
            // result is set only from the dialog's OK handler, so dismissing the dialog another
            // way leaves this activity open with no result.
            if (locationName != "InitialState")
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetMessage(string.Format("Please remember to TURN OFF {0} button before proceeding to next one!", locationName));
                alert.SetTitle("Button Reminder");
                alert.SetPositiveButton("OK", (_, ev) =>
                {
                    FinishIntent(intent);
                });
                alert.Create().Show();
            }
            else
            {
                FinishIntent(intent);
            }
        }

        private void FinishIntent(Intent intent)
        {
            this.SetResult(Result.Ok, intent);
            this.Finish();
        }

        /// <summary>
        /// The tag number decides the toggle. A number already in the list is removed and its
        /// button gets the non-selected drawable; otherwise it is added and highlighted, which
        /// keeps the list and the colours in step.
        /// </summary>
        private void LanternButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            int buttonNumber = Convert.ToInt32(button.Tag.ToString());

            if (lanternsOnList.Contains(buttonNumber))
            {
                button.SetBackgroundResource(Resource.Drawable.LanternButtonNonSelected);
                lanternsOnList.Remove(buttonNumber);
            }
            else
            {
                button.SetBackgroundResource(Resource.Drawable.LanternButtonSelected);
                lanternsOnList.Add(buttonNumber);
            }
        }

        public override void OnBackPressed()
        {
            base.OnBackPressed();
            this.SetResult(Result.Canceled);
            this.Finish();
        }
    }
}
