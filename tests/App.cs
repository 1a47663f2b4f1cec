using System;
using System.Diagnostics;
using System.IO;
using Android.Widget;
using AndroidStandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace bf4eesolver.tests
{
    /// <summary>
    /// Runs the app on the Android stand-in's device, with one fresh documents folder for the run.
    /// </summary>
    static class App
    {
        private static readonly string DataDirectory = Path.Combine(Path.GetTempPath(), "bf4eesolver-tests-" + Guid.NewGuid().ToString("N"));

        // Main screen fields, in the order of LanternPuzzleSolverTests' puzzles.
        public static readonly string[] Fields = { "MainTextBoxInitialState", "MainTextBoxTree", "MainTextBoxPier", "MainTextBoxRock", "MainTextBoxWater", "MainTextBoxFurnace", "MainTextBoxTemple", "MainTextBoxShrine" };

        /// <summary>
        /// Starts the app and waits past the splash screen.
        /// </summary>
        public static Device Start(string cameraRecording = null)
        {
            var device = new Device(typeof(bf4eesolverandroid.Resource).Assembly, DataDirectory, cameraRecording);
            device.Start();
            WaitFor(device, () => device.Top is bf4eesolverandroid.MainActivity, 5000);
            return device;
        }

        public static void WaitFor(Device device, Func<bool> condition, int milliseconds)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.ElapsedMilliseconds < milliseconds, "timed out waiting on the device");
                device.Wait(20);
            }
        }

        public static string Text(this Device device, string id, int? row = null)
        {
            return ((TextView)device.Find(id, row)).Text;
        }
    }
}
