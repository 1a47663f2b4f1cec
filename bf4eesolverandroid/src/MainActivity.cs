/*
 * Main screen of the solver: eight location rows, each a button paired with a text box of
 * comma-separated lit lantern numbers. A row's button validates its text and opens
 * ActivityLanternLayout for a result, which OnActivityResult writes back into the text box found
 * by the returned id. Solve feeds every row's text into the shared LanternPuzzleSolver and shows a
 * solution, a best guess or an error. Reset swaps in a fresh solver and clears the rows. Other
 * buttons open the help, saved codes, camera and debug screens.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using bf4eecoreportable;
using System;
using System.Collections.Generic;
using System.Linq;
using Environment = System.Environment;
using HockeyApp;
using HockeyApp.Android;
using HockeyApp.Android.Metrics;

namespace bf4eesolverandroid
{
    [Activity(Label = "bf4eesolverandroid")]
    public class MainActivity : Activity
    {
        /// <summary>
        /// One entry for each location row found in the layout, in the order the rows are fed to
        /// the solver.
        /// </summary>
        private List<ButtonEntryContainer> lanternButtons;
        /// <summary>
        /// Kept between Solve clicks; only ResetSolver replaces it.
        /// </summary>
        private LanternPuzzleSolver lanternPuzzleSolver;
        private ScrollView mainScrollView;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);

            CrashManager.Register(this, "YOUR_HOCKEYAPP_APP_ID");
            MetricsManager.Register(this.Application, "YOUR_HOCKEYAPP_APP_ID");
            mainScrollView = FindViewById<ScrollView>(Resource.Id.MainScrollView);

            // VersionCode is the integer build number, so a code of 12 yields a title ending in "
            // v12".
            string versionNumber = this.PackageManager.GetPackageInfo(this.PackageName, 0).VersionCode.ToString();
            Title = GetString(Resource.String.ActivityMainTitle) + string.Format(" v{0}", versionNumber);

            lanternPuzzleSolver = new LanternPuzzleSolver();
            lanternButtons = new List<ButtonEntryContainer>();

            AddButtons();
            AssignButtonClickEventHandlers();
        }

        /// <summary>
        /// Back does not leave directly; the activity finishes only if the user confirms.
        /// </summary>
        public override void OnBackPressed()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetMessage("Are you sure you want to exit the application?");
            alert.SetTitle("Exit Application");
            alert.SetPositiveButton("Yes", (_, ev) =>
            {
                Finish();
            });
            alert.SetNegativeButton("No", (_, ev) =>
            {
                return;
            });
            alert.Create().Show();
        }

        private void AddButton(Button button, EditText editText, string location)
        {
            // A row is registered only if both views exist and a name is given. Otherwise it gets
            // no click handler and is not passed to the solver.
            if (button != null && editText != null && location != null)
            {
                ButtonEntryContainer container = new ButtonEntryContainer(button, editText, location);
                lanternButtons.Add(container);
            }
        }

        private void AddButtons()
        {
            AddButton(FindViewById<Button>(Resource.Id.MainButtonInitialState), FindViewById<EditText>(Resource.Id.MainTextBoxInitialState), "InitialState");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonShrine), FindViewById<EditText>(Resource.Id.MainTextBoxShrine), "Shrine");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonTree), FindViewById<EditText>(Resource.Id.MainTextBoxTree), "Tree");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonFurnace), FindViewById<EditText>(Resource.Id.MainTextBoxFurnace), "Furnace");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonPier), FindViewById<EditText>(Resource.Id.MainTextBoxPier), "Pier");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonWater), FindViewById<EditText>(Resource.Id.MainTextBoxWater), "Water");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonRock), FindViewById<EditText>(Resource.Id.MainTextBoxRock), "Rock");
            AddButton(FindViewById<Button>(Resource.Id.MainButtonTemple), FindViewById<EditText>(Resource.Id.MainTextBoxTemple), "Temple");
        }

        private void AssignButtonClickEventHandlers()
        {
            foreach (ButtonEntryContainer container in lanternButtons)
            {
                // Each foreach iteration has its own container variable, so every lambda keeps the
                // row it was created for.
                container.Button.Click += new EventHandler((object sender, EventArgs e) =>
                {
                    ButtonClickEventHandler(sender, e, container);
                });
            }

            Button buttonSolve = FindViewById<Button>(Resource.Id.MainButtonSolve);
            buttonSolve.Click += new EventHandler(SolveButton_Click);

            Button buttonReset = FindViewById<Button>(Resource.Id.MainButtonReset);
            buttonReset.Click += new EventHandler(ResetButton_Click);

            Button buttonHelp = FindViewById<Button>(Resource.Id.MainButtonHelp);
            buttonHelp.Click += new EventHandler(HelpButton_Click);

            Button buttonDecodeMorse = FindViewById<Button>(Resource.Id.MainButtonDecode);
            buttonDecodeMorse.Click += new EventHandler(DecodeMorseButton_Click);

            Button buttonSavedCodes = FindViewById<Button>(Resource.Id.MainButtonSavedCodes);
            buttonSavedCodes.Click += new EventHandler(SavedCodesButton_Click);

            Button buttonDebug = FindViewById<Button>(Resource.Id.MainButtonDebug);
            buttonDebug.Click += new EventHandler(DebugButton_Click);
        }

        private void DebugButton_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivityDebug));
            this.StartActivity(intent);
        }

        private void SavedCodesButton_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivitySavedCodes));
            this.StartActivity(intent);
        }

        private void DecodeMorseButton_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivityCamera));
            this.StartActivity(intent);
        }

        private void HelpButton_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ActivityHelp));
            this.StartActivity(intent);
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetMessage("Are you sure you want to reset the values?");
            alert.SetTitle("Reset Solver");
            alert.SetPositiveButton("OK", (_, ev) =>
            {
                ResetSolver();
            });
            alert.SetNegativeButton("Cancel", (_, ev) =>
            {
                return;
            });
            alert.Create().Show();
        }

        private void ResetSolver()
        {
            // A new solver drops any lanterns added by earlier Solve clicks.
            this.lanternPuzzleSolver = new LanternPuzzleSolver();
            foreach (ButtonEntryContainer container in lanternButtons)
                container.EditText.Text = string.Empty;

            // Scrolls back to the top so the first row is visible again.
            mainScrollView.SmoothScrollTo(0, 0);
        }

        private void ButtonClickEventHandler(object sender, EventArgs e, ButtonEntryContainer container)
        {
            string errorMessage;
            List<int> lanternsOn;

            // Empty text skips validation and opens the layout with nothing lit. Non-empty text
            // must pass ValidateLanterns for this location; otherwise its error message is shown
            // and no activity starts.
            if (!string.IsNullOrEmpty(container.EditText.Text) && !LanternPuzzleSolver.ValidateLanterns(container.EditText.Text, container.Location, out lanternsOn, out errorMessage))
            {
                ShowModalDialog("Error", errorMessage);
            }
            else
            {
                Intent intent = new Intent(this, typeof(ActivityLanternLayout));
                intent.PutExtra("Location", container.Location);
                intent.PutExtra("LanternsOn", container.EditText.Text);
                // The text box id travels to ActivityLanternLayout and back, so the result reaches
                // the right field without tracking which row was clicked.
                intent.PutExtra("EditTextId", container.EditText.Id);
                StartActivityForResult(intent, 1);
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only the result code is checked, and a Canceled result leaves the text box
            // untouched. On OK, the returned id locates the EditText, which receives the sorted
            // lantern list and the focus.
            if (resultCode == Result.Ok)
            {
                string resultLocation = data.GetStringExtra("ResultLocation");
                string resultLanterns = data.GetStringExtra("ResultLanternsOn");
                int resultEditTextId = data.GetIntExtra("ResultEditTextId", 0);
                EditText resultEditText = FindViewById<EditText>(resultEditTextId);
                resultEditText.Text = resultLanterns;
                resultEditText.RequestFocus();
            }
        }

        private void ShowModalDialog(string title, string message)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetMessage(message);
            alert.SetTitle(title);
            alert.SetNeutralButton("OK", (_, e) =>
            {
                return;
            });

            alert.Create().Show();
        }

        private void SolveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Every row's text, empty ones included, is passed for its location before
                // solving.
                foreach (ButtonEntryContainer container in lanternButtons)
                {
                    lanternPuzzleSolver.AddLanternsOnForLocation(container.Location, container.EditText.Text);
                }

                List<SwitchLocation> solvedSwitchLocations, bestGuessSwitchLocations;

                // There are three outcomes. When solved, the dialog lists the location names to
                // turn on. Otherwise a non-null best guess is listed the same way, and failing
                // that a generic error is shown.
                bool solved = lanternPuzzleSolver.Solve(out solvedSwitchLocations, out bestGuessSwitchLocations);

                if (solved)
                {
                    string[] solution = solvedSwitchLocations.Select(l => l.LocationName).ToArray();
                    string message = string.Format("To solve turn following on:{0}{1}", Environment.NewLine, string.Join(Environment.NewLine, solution));
                    ShowModalDialog("Solution", message);
                }
                else if (bestGuessSwitchLocations != null)
                {
                    string[] bestGuesses = bestGuessSwitchLocations.Select(l => l.LocationName).ToArray();
                    string message = string.Format("Unable to find solution, best guess turn following on:{0}{1}", Environment.NewLine, string.Join(Environment.NewLine, bestGuesses));
                    ShowModalDialog("Best Guess", message);
                }
                else
                {
                    ShowModalDialog("Error", "Unable to find solution, please check light settings and retry");
                }
            }
            catch (Exception ex)
            {
                // Any exception from adding lanterns or from solving is shown in an error dialog
                // instead of ending the app.
                ShowModalDialog("Error", ex.Message);
            }
        }
    }
}
