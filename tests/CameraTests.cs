using System;
using System.Linq;
using Android.Views;
using AndroidStandIn;
using bf4eesolverandroid;
using Xunit;

namespace bf4eesolver.tests
{
    public class CameraTests
    {
        private const string Code = "4556545";

        /// <summary>
        /// A 40x30 recording of a light flashing the code, a 100 ms unit at fps frames a second.
        /// </summary>
        private static string Recording(int fps, int repeats)
        {
            // fps / 10 frames make the 100 ms unit: at 30 fps each unit spans 3 frames.
            return MorseSignal.Recording(40, 30, fps, MorseSignal.Frames(MorseSignal.Digits(Code), repeats, fps / 10));
        }

        private static Device DecodeCode()
        {
            // Five repeats of the code; the 45 s wait below bounds how long the decoding may take.
            var device = App.Start(Recording(30, 5));
            device.Tap("MainButtonDecode");
            Assert.IsType<ActivityCamera>(device.Top);
            Assert.Null(device.DialogTitle);
            Assert.Equal("STOPPED", device.Text("textViewDecodingStatus"));
            device.Tap("buttonDecode");
            // The status names the recording's 40x30 size and 30 frames a second as soon as
            // decoding starts, before any frame is waited for.
            Assert.StartsWith("DECODING 40x30@30-30-Nv21", device.Text("textViewDecodingStatus"));
            App.WaitFor(device, () => device.Text("textView").StartsWith("Calibrating Morse LightSource Pass("), 2000);
            App.WaitFor(device, () => device.Text("textViewUnlockCode") == "Your Code: " + Code, 45000);
            return device;
        }

        [Fact]
        public void DecodeShowsCalibrationThenLettersAndTheCode()
        {
            var device = DecodeCode();
            Assert.Contains(Code, device.Text("textView"));
            // The capture outline is drawn around the screen's centre, the motion outline one stroke outside it.
            var outline = ((SurfaceView)device.Find("detectionView")).Posted.Rects;
            Assert.True(outline[0].Top < outline[0].Bottom);
            // ScreenHeight is 1920, so the capture outline's vertical centre must be 960.
            Assert.Equal(Device.ScreenHeight / 2, (outline[0].Top + outline[0].Bottom) / 2);
            Assert.Equal((outline[0].Left - 10, outline[0].Top - 10, outline[0].Right + 10, outline[0].Bottom + 10), (outline[1].Left, outline[1].Top, outline[1].Right, outline[1].Bottom));
            Assert.Equal("light_green", device.Find("textViewUnlockCode").Background);
            Assert.True(device.Find("buttonSave").Enabled);
            Assert.True(device.Find("buttonCalibrate").Enabled);

            device.Tap("buttonCalibrate");
            Assert.False(device.Find("buttonCalibrate").Enabled);
            // The pass counter restarts at 0 once calibration is asked for again.
            App.WaitFor(device, () => device.Text("textView").StartsWith("Calibrating Morse LightSource Pass(0/"), 2000);

            device.Tap("buttonDecode");
            // A second tap on the decode button stops decoding, and the status turns red.
            Assert.Equal("STOPPED", device.Text("textViewDecodingStatus"));
            Assert.Equal("red", device.Find("textViewDecodingStatus").Background);
            device.Back();
            Assert.IsType<MainActivity>(device.Top);
        }

        [Fact]
        public void LowFrameRateWarnsAndNoCameraClosesTheScreen()
        {
            var device = App.Start(Recording(5, 1));
            device.Tap("MainButtonDecode");
            Assert.Equal("Low Camera FPS Detected", device.DialogTitle);

            // A new device without a recording replaces the camera's recording with none, so the
            // app finds no camera.
            device = App.Start();
            device.Tap("MainButtonDecode");
            Assert.Equal("Unable to open device camera", device.DialogTitle);
            device.Press("OK");
            Assert.IsType<MainActivity>(device.Top);
        }

        [Fact]
        public void SaveStoresTheCodeWithThePlayerName()
        {
            var device = DecodeCode();
            // Codes from earlier tests in the run share the documents folder, so only those past
            // this count belong to this test.
            int before = DatabaseHelper.GetSavedCodes().Count();
            device.Tap("buttonSave");
            Assert.Equal("Save Unlock Code", device.DialogTitle);
            Assert.Equal(Code, device.Text("textViewSaveCameraUnlockCode"));
            device.Type("editTextSaveCameraPlayerName", "Alice");
            device.Press("OK");
            device.Tap("buttonSave");
            device.Type("editTextSaveCameraPlayerName", "  ");
            device.Press("OK");
            device.Tap("buttonSave");
            device.Type("editTextSaveCameraPlayerName", "Bob");
            device.Press("Cancel");

            var saved = DatabaseHelper.GetSavedCodes().ToList().Skip(before).ToList();
            // A blank player name is saved as "<Unknown>", and the cancelled save for Bob adds
            // nothing.
            Assert.Equal(new[] { "Alice", "<Unknown>" }, saved.Select(s => s.PlayerName));
            Assert.All(saved, s => Assert.Equal(Code, s.Code));
            Assert.All(saved, s => Assert.InRange(s.DateTime, DateTime.Now.AddMinutes(-1), DateTime.Now));
        }

        [Fact]
        public void DebugListsTheCameraOrClosesWithoutOne()
        {
            var device = App.Start(Recording(30, 1));
            device.Tap("MainButtonDebug");
            // The joined lines end with an empty string, so the expected text ends with a newline.
            Assert.Equal(string.Join(Environment.NewLine, "Supported Framerates", "Min Fps:30 Max Fps:30", "Supported Preview Sizes", "Width:40 Height:30", "Supported Picture Sizes", "Width:40 Height:30", ""), device.Text("textViewDebug"));

            device = App.Start();
            device.Tap("MainButtonDebug");
            Assert.Equal("Unable to open device camera", device.DialogTitle);
            device.Press("OK");
            Assert.IsType<MainActivity>(device.Top);
        }
    }
}
