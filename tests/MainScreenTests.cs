using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Views;
using Android.Widget;
using bf4eesolverandroid;
using Xunit;

namespace bf4eesolver.tests
{
    public class MainScreenTests
    {
        [Fact]
        public void StartShowsSplashThenMainScreenWithVersionAndNoSavedCodes()
        {
            // Started as the README starts it, on a device with a fresh home, so its database is new.
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "AndroidDevice.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true };
            start.Environment["HOME"] = Directory.CreateTempSubdirectory().FullName;
            using (var device = Process.Start(start))
            {
                // Two 1500 ms waits pass the splash screen before the tap opens the saved codes.
                device.StandardInput.Write("wait 1500\nwait 1500\ntap MainButtonSavedCodes\n");
                // Closing input ends the command list, so the process can finish and ReadToEnd
                // returns.
                device.StandardInput.Close();
                // Each screen starts with "== title ==", and splitting on "== " leaves chunks
                // whose first line is "title ==", since the closing "==" is followed by a newline,
                // not a space.
                string[] screens = device.StandardOutput.ReadToEnd().Split("== ", StringSplitOptions.RemoveEmptyEntries);
                device.WaitForExit();
                // The splash title appears twice, so the first wait still ends on the splash; the
                // main screen's title carries the version.
                Assert.Equal(new[] { "BF4 Lantern Solver ==", "BF4 Lantern Solver ==", "BF4 Lantern Solver v1 ==", "Saved Codes ==" }, screens.Select(s => s.Split('\n')[0]));
                // The splash screen created the saved-codes table, and a fresh device has no codes.
                Assert.Contains("ActivitySavedCodesListViewEmpty TextView \"No saved codes\"", screens[3]);
            }
        }

        private static void Solve(AndroidStandIn.Device device, string[] puzzle)
        {
            // App.Fields runs in the same order as the puzzle arrays, so field i gets puzzle[i].
            for (int i = 0; i < App.Fields.Length; i++)
                device.Type(App.Fields[i], puzzle[i]);
            device.Tap("MainButtonSolve");
        }

        [Fact]
        public void SolveShowsSolutionBestGuessOrError()
        {
            var device = App.Start();
            Solve(device, LanternPuzzleSolverTests.Solvable);
            Assert.Equal("Solution", device.DialogTitle);
            Assert.Equal(string.Join(System.Environment.NewLine, "To solve turn following on:", "Pier", "Rock", "Furnace"), device.DialogMessage);
            device.Press("OK");

            Solve(device, LanternPuzzleSolverTests.NearMiss);
            Assert.Equal("Best Guess", device.DialogTitle);
            // Only the end of the message is fixed: the guessed switches, one per line.
            Assert.EndsWith("Tree" + System.Environment.NewLine + "Pier" + System.Environment.NewLine + "Rock" + System.Environment.NewLine + "Temple", device.DialogMessage);
            device.Press("OK");

            Solve(device, LanternPuzzleSolverTests.Unsolvable);
            Assert.Equal("Unable to find solution, please check light settings and retry", device.DialogMessage);
            device.Press("OK");

            // The other fields still hold the Unsolvable lists, so only Water is empty.
            device.Type("MainTextBoxWater", "");
            device.Tap("MainButtonSolve");
            Assert.Equal("Error", device.DialogTitle);
            Assert.Equal("All light values must be populated", device.DialogMessage);
            device.Press("OK");

            device.Type("MainTextBoxWater", "25");
            device.Tap("MainButtonSolve");
            Assert.Equal("Invalid number entered, must be between 1-20 for Water", device.DialogMessage);
        }

        [Fact]
        public void PickLanternsWritesSortedListBackOnOk()
        {
            var device = App.Start();
            device.Type("MainTextBoxTree", "5,2");
            device.Tap("MainButtonTree");
            Assert.IsType<ActivityLanternLayout>(device.Top);
            Assert.Equal("Button Location: Tree", device.Text("ActivityLanternLayoutLabelLocationName"));
            // The typed "5,2" preselects buttons 2 and 5, found by their selected background.
            Assert.Equal(new[] { "2", "5" }, Enumerable.Range(1, 20).Where(i => device.Find("ActivityLanternLayoutButton" + i).Background == "LanternButtonSelected").Select(i => i.ToString()));

            device.Tap("ActivityLanternLayoutButton5");
            Assert.Equal("LanternButtonNonSelected", device.Find("ActivityLanternLayoutButton5").Background);
            device.Tap("ActivityLanternLayoutButton17");
            device.Tap("ActivityLanternLayoutButton7");
            // With 5 off and 17 and 7 on, the field gets the picks sorted: 2,7,17.
            device.Tap("ActivityLanternLayoutButtonOk");
            Assert.Equal("Button Reminder", device.DialogTitle);
            device.Press("OK");
            Assert.IsType<MainActivity>(device.Top);
            Assert.Equal("2,7,17", device.Text("MainTextBoxTree"));

            // The initial state has no reminder.
            device.Tap("MainButtonInitialState");
            device.Tap("ActivityLanternLayoutButton3");
            device.Tap("ActivityLanternLayoutButtonOk");
            Assert.IsType<MainActivity>(device.Top);
            Assert.Equal("3", device.Text("MainTextBoxInitialState"));

            // Cancel and back leave the field as it was.
            device.Tap("MainButtonTree");
            device.Tap("ActivityLanternLayoutButton9");
            device.Tap("ActivityLanternLayoutButtonCancel");
            device.Tap("MainButtonTree");
            device.Tap("ActivityLanternLayoutButton9");
            // Back, like Cancel, finishes the picker without writing its picks to the field.
            device.Back();
            Assert.IsType<MainActivity>(device.Top);
            Assert.Equal("2,7,17", device.Text("MainTextBoxTree"));

            device.Type("MainTextBoxPier", "abc");
            // The bad text is rejected before the picker opens, so the main screen stays on top.
            device.Tap("MainButtonPier");
            Assert.Equal("Error", device.DialogTitle);
            Assert.Equal("Invalid number entered, must be between 1-20 for Pier", device.DialogMessage);
            Assert.IsType<MainActivity>(device.Top);
        }

        [Fact]
        public void ResetEmptiesEveryFieldOnlyWhenConfirmed()
        {
            var device = App.Start();
            foreach (string field in App.Fields)
                device.Type(field, "4");
            device.Tap("MainButtonReset");
            Assert.Equal("Reset Solver", device.DialogTitle);
            // Cancel leaves every field as typed.
            device.Press("Cancel");
            Assert.All(App.Fields, f => Assert.Equal("4", device.Text(f)));

            device.Tap("MainButtonReset");
            // Only OK empties all eight fields.
            device.Press("OK");
            Assert.All(App.Fields, f => Assert.Equal("", device.Text(f)));
        }

        [Fact]
        public void HelpShowsTheHelpTextAndBackReturns()
        {
            var device = App.Start();
            device.Tap("MainButtonHelp");
            Assert.IsType<ActivityHelp>(device.Top);
            Assert.Equal("Help", device.Top.Title);
            // Single also fails if the help screen holds more than one view.
            var help = (TextView)((ViewGroup)device.Top.ContentView).Children.Single();
            Assert.StartsWith("The puzzle has 20 lanterns", help.Text);
            Assert.Contains("Solve shows the switches", help.Text);

            device.Back();
            Assert.IsType<MainActivity>(device.Top);
        }

        [Fact]
        public void BackAsksBeforeExiting()
        {
            var device = App.Start();
            device.Back();
            Assert.Equal("Exit Application", device.DialogTitle);
            // No closes the dialog and keeps the main screen.
            device.Press("No");
            Assert.IsType<MainActivity>(device.Top);
            Assert.Null(device.DialogTitle);

            device.Back();
            device.Press("Yes");
            // Yes finishes the last activity, and an empty stack ends the app.
            Assert.True(device.Ended);
        }
    }
}
