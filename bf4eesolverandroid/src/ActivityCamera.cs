/*
 * Runs a portrait camera screen that feeds raw preview frames into a MorseDecoder, shows the
 * decoded text, and watches for a numeric unlock code that the user can save with a player name.
 * OnCreate opens and configures the camera and sizes one byte buffer that is shared by the
 * camera's callback queue and the decoder. The decoder is created only if that setup succeeded.
 * Once the TextureView surface exists the preview starts, and each frame goes through
 * OnPreviewFrame. Decoder events then update the status line, the decoded text and the capture
 * rectangle, which is drawn on a transparent SurfaceView laid over the preview. The abortActivity
 * flag is set by any camera setup failure and blocks the later steps that need the camera or
 * decoder, while an error dialog closes the screen.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Hardware;
using Android.Util;
using Android.Graphics;
using HockeyApp;
using morsedecoder;

namespace bf4eesolverandroid
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Label = "ActivityCamera", NoHistory = true)]
    public class ActivityCamera : Activity, Android.Hardware.Camera.IPreviewCallback, Android.Hardware.Camera.IErrorCallback, ISurfaceHolderCallback, TextureView.ISurfaceTextureListener
    {
        /// <summary>
        /// Opened in InitialiseCamera and released in OnSurfaceTextureDestroyed; it stays null if
        /// no camera id is found or Open throws.
        /// </summary>
        private Android.Hardware.Camera _camera;

        private TextureView textureView;
        private SurfaceView detectionView;
        private TextView textView;
        private TextView textViewDecodingStatus;
        private TextView textViewUnlockCode;
        private Button buttonDecode;
        private Button buttonCalibrate;
        private Button buttonSaveCode;

        /// <summary>
        /// Created only when camera setup succeeded, so it is null whenever abortActivity is true.
        /// </summary>
        private MorseDecoder morseDecoder;

        /// <summary>
        /// Inner capture box in screen pixels, ordered left, top, right, bottom, as filled by
        /// CalculateCaptureArea and read by DrawCaptureArea.
        /// </summary>
        private int[] captureRectangle = new int[4];
        /// <summary>
        /// Same box grown by strokeWidth on every side; it is redrawn green or black to show the
        /// light source state around the fixed red inner box.
        /// </summary>
        private int[] captureRectangleMotion = new int[4];
        private int strokeWidth = 10;

        private int previewWidth;
        private int previewHeight;
        /// <summary>
        /// One int per preview pixel (previewWidth * previewHeight), handed to the decoder.
        /// </summary>
        private int[] pixels;
        /// <summary>
        /// The only callback buffer queued with the camera, so the array passed to OnPreviewFrame
        /// is this same array the decoder was given.
        /// </summary>
        private byte[] buffer;

        /// <summary>
        /// Rates are in thousandths of a frame per second, the unit Android's preview fps ranges
        /// use, so 30000 means 30 fps.
        /// </summary>
        private int frameRate30fps = 30000;
        private int frameRate24fps = 24000;
        private int frameRate15fps = 15000;
        /// <summary>
        /// Min rates below this (10 fps) trigger the low-FPS warning.
        /// </summary>
        private int thresholdFrameRate = 10000;

        /// <summary>
        /// Left at zero until SetCameraPreviewFps finds a range; zero doubles as the "nothing
        /// chosen yet" marker between its passes.
        /// </summary>
        private int selectedMinFrameRate;
        private int selectedMaxFrameRate;

        /// <summary>
        /// Captured after the parameters are applied and shown only as text in the status line.
        /// </summary>
        private ImageFormatType previewFormat;

        /// <summary>
        /// Red stroke for the inner box; this and the two paints below get their style only in
        /// CalculateCaptureArea, which runs before the first draw.
        /// </summary>
        private Paint capturePaint = new Paint();
        private Paint capturePaintOn = new Paint();
        private Paint capturePaintOff = new Paint();

        /// <summary>
        /// Last code accepted by CheckCurrentWordUnlockCode; the save button stays disabled until
        /// it is set.
        /// </summary>
        private string unlockCode;
        /// <summary>
        /// Set when the camera cannot be opened or configured; later steps check it to avoid
        /// touching a null camera or decoder.
        /// </summary>
        private bool abortActivity;

        public override void OnBackPressed()
        {
            // The decoder is null after a failed camera setup, so stopping is skipped then.
            if (morseDecoder != null)
            {
                StopDecoding();
            }
            Finish();
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Camera);
            Title = GetString(Resource.String.ApplicationCameraScreenTitle);

            textView = FindViewById<TextView>(Resource.Id.textView);
            textView.SetBackgroundColor(Color.Black);
            textViewDecodingStatus = FindViewById<TextView>(Resource.Id.textViewDecodingStatus);
            textViewUnlockCode = FindViewById<TextView>(Resource.Id.textViewUnlockCode);

            textureView = FindViewById<TextureView>(Resource.Id.textureView);
            textureView.SurfaceTextureListener = this;

            detectionView = FindViewById<SurfaceView>(Resource.Id.detectionView);
            detectionView.Holder.AddCallback(this);
            detectionView.Holder.SetFormat(Format.Transparent);
            detectionView.SetZOrderOnTop(true);

            buttonDecode = FindViewById<Button>(Resource.Id.buttonDecode);
            buttonCalibrate = FindViewById<Button>(Resource.Id.buttonCalibrate);
            buttonCalibrate.Enabled = false;
            buttonSaveCode = FindViewById<Button>(Resource.Id.buttonSave);
            buttonSaveCode.Enabled = false;

            buttonDecode.Click += ButtonDecode_Click;
            buttonCalibrate.Click += ButtonCalibrate_Click;
            buttonSaveCode.Click += ButtonSaveCode_Click;

            // Order matters: the decoder is built from the preview size and buffers set here, and
            // the FPS warning reads the rate chosen here.
            InitialiseCamera();
            InitialiseMorseDecoder();
            DisplayCameraLowFpsWarning();
        }

        /// <summary>
        /// A blank or whitespace-only name is stored as "&lt;Unknown&gt;".
        /// </summary>
        private void SaveUnlockCode(string playerNameText, string unlockCode)
        {
            DatabaseHelper.InsertSavedCode((String.IsNullOrWhiteSpace(playerNameText) ? "<Unknown>" : playerNameText), unlockCode);
        }

        private void ButtonSaveCode_Click(object sender, System.EventArgs e)
        {
            // Does nothing until a code has been recognised.
            if (!String.IsNullOrWhiteSpace(unlockCode))
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetTitle("Save Unlock Code");

                var dialogView = LayoutInflater.Inflate(Resource.Layout.AlertDialogSaveUnlockCode, null);

                if (dialogView != null)
                {
                    var playerNameText = dialogView.FindViewById<EditText>(Resource.Id.editTextSaveCameraPlayerName);
                    var unlockCodeText = dialogView.FindViewById<TextView>(Resource.Id.textViewSaveCameraUnlockCode);
                    unlockCodeText.Text = unlockCode;

                    alert.SetView(dialogView);

                    // The lambda reads the EditText and the unlockCode field when OK is pressed,
                    // not when the dialog is built.
                    alert.SetPositiveButton("OK", (s, ev) =>
                    {
                        SaveUnlockCode(playerNameText.Text, unlockCode);
                    });

                    alert.SetNegativeButton("Cancel", (s, ev) =>
                    {
                    });

                    var dialog = alert.Create();
                    dialog.Window.SetSoftInputMode(SoftInput.StateVisible);
                    dialog.Show();

                    playerNameText.ShowSoftInputOnFocus = true;
                    playerNameText.RequestFocus();
                }
            }
        }

        /// <summary>
        /// Disables itself until the decoder raises EventFirstFrameDecoded again, which re-enables
        /// it.
        /// </summary>
        private void ButtonCalibrate_Click(object sender, System.EventArgs e)
        {
            buttonCalibrate.Enabled = false;
            morseDecoder.ResetFields();
        }

        private void DisplayCameraLowFpsWarning()
        {
            // Skipped after a failed setup, since the rate fields are then still zero and would
            // always fall below the threshold.
            if (!abortActivity && selectedMinFrameRate < thresholdFrameRate)
            {
                var alert = new AlertDialog.Builder(this);
                // Integer division turns 10000 into "10".
                alert.SetMessage(String.Format("Camera min FPS below {0}fps, decoding on the fly might not work.  Consider recording video and playing back at 50% speed", thresholdFrameRate / 1000));
                alert.SetTitle("Low Camera FPS Detected");
                alert.SetPositiveButton("OK", (s, ev) =>
                {
                });
                alert.Create().Show();
            }
        }

        /// <summary>
        /// Turns the display rotation into degrees and combines it with the sensor's mounting angle
        /// so the preview appears upright. Example: a back camera mounted at 90 with the display at
        /// rotation 0 gives (90 - 0 + 360) % 360 = 90. A front camera at 270 with rotation 90 gives
        /// (270 + 90) % 360 = 0, and then (360 - 0) % 360 = 0.
        /// </summary>
        public static void setCameraDisplayOrientation(Activity activity, int cameraId, Android.Hardware.Camera camera)
        {
            Android.Hardware.Camera.CameraInfo info = new Android.Hardware.Camera.CameraInfo();
            Android.Hardware.Camera.GetCameraInfo(cameraId, info);
            SurfaceOrientation rotation = activity.WindowManager.DefaultDisplay.Rotation;
            int degrees = 0;

            switch (rotation)
            {
                case SurfaceOrientation.Rotation0: degrees = 0; break;
                case SurfaceOrientation.Rotation90: degrees = 90; break;
                case SurfaceOrientation.Rotation180: degrees = 180; break;
                case SurfaceOrientation.Rotation270: degrees = 270; break;
            }

            int result;
            if (info.Facing == CameraFacing.Front)
            {
                result = (info.Orientation + degrees) % 360;
                result = (360 - result) % 360;  // compensate the mirror
            }
            else
            {  // back-facing
                // Adding 360 keeps the value non-negative before the modulo, for example
                // orientation 0 with rotation 270 gives 90 rather than -270.
                result = (info.Orientation - degrees + 360) % 360;
            }

            camera.SetDisplayOrientation(result);
        }

        private void StartDecoding()
        {
            morseDecoder.StartDecoding();

            textViewDecodingStatus.SetBackgroundColor(Resources.GetColor(Resource.Color.light_green));
            // The fps values are divided by 1000 with integer division, so 7000-30000 prints as
            // 7-30.
            textViewDecodingStatus.Text = String.Format("DECODING {0}x{1}@{2}-{3}-{4} On:{5} Off:{6}", 
                previewWidth, previewHeight, selectedMinFrameRate / 1000, selectedMaxFrameRate / 1000, previewFormat.ToString(), morseDecoder.OnMorsePeriod, morseDecoder.OffMorsePeriod);
        }

        private void StopDecoding()
        {
            morseDecoder.StopDecoding();

            textViewDecodingStatus.SetBackgroundColor(Resources.GetColor(Resource.Color.red));
            textViewDecodingStatus.Text = "STOPPED";
        }

        /// <summary>
        /// Toggles on the decoder's own DecodingEnabled flag, so the button and OnError stay in
        /// step with it.
        /// </summary>
        private void StartStopDecoding()
        {
            if (!morseDecoder.DecodingEnabled)
            {
                StartDecoding();
            }
            else
            {
                StopDecoding();
            }
        }

        private void ButtonDecode_Click(object sender, System.EventArgs e)
        {
            StartStopDecoding();
        }

        /// <summary>
        /// The length test uses the untrimmed word but the digit test and the stored code use the
        /// trimmed one. For example, "1234567" (7 digits) is accepted, while "123456" and
        /// "12345678A" are not.
        /// </summary>
        private void CheckCurrentWordUnlockCode(string currentWord)
        {
            if (currentWord.Length >= 7 && currentWord.Length <= 9 &&
                IsDigitsOnly(currentWord.Trim()))
            {
                unlockCode = currentWord.Trim();
                textViewUnlockCode.SetBackgroundColor(Resources.GetColor(Resource.Color.light_green));
                textViewUnlockCode.Text = String.Format("Your Code: {0}", unlockCode);
                buttonSaveCode.Enabled = true;
            }
        }

        private static bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        #region Camera callbacks

        /// <summary>
        /// The decoder only reads frames while enabled, but the buffer is re-queued on every frame;
        /// with SetPreviewCallbackWithBuffer the camera stops delivering frames once no buffer is
        /// queued. DecodeFrame runs before the re-queue, so the camera does not refill the array
        /// while it is being read.
        /// </summary>
        void Android.Hardware.Camera.IPreviewCallback.OnPreviewFrame(byte[] data, Android.Hardware.Camera camera)
        {
            if (morseDecoder.DecodingEnabled)
            {
                morseDecoder.DecodeFrame(data);
            }
            camera.AddCallbackBuffer(buffer);
        }

        /// <summary>
        /// Tries three passes over the supported ranges. First, from the end, it looks for a fixed
        /// range of exactly 30, 24 or 15 fps. Next, from the end, it takes any range whose max is
        /// at most 30 fps. Last, from the start, it takes any range whose max is at least 30 fps.
        /// Example: for [(15000,15000), (7000,30000)] the first pass meets (7000,30000), which is
        /// not fixed, then picks (15000,15000). For [(7000,30000), (30000,60000)] the first pass
        /// finds nothing, and the second skips (30000,60000) and picks (7000,30000), which later
        /// triggers the low-FPS warning.
        /// </summary>
        private void SetCameraPreviewFps(Android.Hardware.Camera.Parameters cameraParameters)
        {
            var fpsRange = cameraParameters.SupportedPreviewFpsRange;

            for (int i = fpsRange.Count - 1; i >= 0; i--)
            {
                int[] range = fpsRange[i];
                if (range[0] == range[1])
                {
                    if (range[0] == frameRate30fps ||
                        range[0] == frameRate24fps ||
                        range[0] == frameRate15fps)
                    {
                        selectedMinFrameRate = range[0];
                        selectedMaxFrameRate = range[1];
                        break;
                    }
                }
            }

            // Relies on the fields still holding their default zero when no earlier pass matched.
            if (selectedMinFrameRate == 0 || selectedMaxFrameRate == 0)
            {
                for (int i = fpsRange.Count - 1; i >= 0; i--)
                {
                    int[] range = fpsRange[i];
                    if (range[1] <= frameRate30fps)
                    {
                        selectedMinFrameRate = range[0];
                        selectedMaxFrameRate = range[1];
                        break;
                    }
                }
            }

            if (selectedMinFrameRate == 0 || selectedMaxFrameRate == 0)
            {
                for (int i = 0; i < fpsRange.Count; i++)
                {
                    int[] range = fpsRange[i];
                    if (range[1] >= frameRate30fps)
                    {
                        selectedMinFrameRate = range[0];
                        selectedMaxFrameRate = range[1];
                        break;
                    }
                }
            }

            Log.Info("SetCameraPreviewFps", String.Format("Camera Fps: MinFps: {0}, MaxFps: {1}", selectedMinFrameRate, selectedMaxFrameRate));
            cameraParameters.SetPreviewFpsRange(selectedMinFrameRate, selectedMaxFrameRate);
        }

        /// <summary>
        /// Takes the last entry of each supported list, whatever size that is, and logs it. An
        /// empty list makes the index -1 and throws, which InitialiseCamera reports as a general
        /// initialisation failure.
        /// </summary>
        private void SetCameraPreviewSize(Android.Hardware.Camera.Parameters cameraParameters)
        {
            var previewSizes = cameraParameters.SupportedPreviewSizes;
            var pictureSizes = cameraParameters.SupportedPictureSizes;
            var previewCount = previewSizes.Count - 1;
            var pictureCount = pictureSizes.Count - 1;

            Log.Info("SetCameraPreviewSize", String.Format("Picture Size: Width: {0}, Height: {1}", pictureSizes[pictureCount].Width, pictureSizes[pictureCount].Height));
            Log.Info("SetCameraPreviewSize", String.Format("Preview Size: Width: {0}, Height: {1}", previewSizes[previewCount].Width, previewSizes[previewCount].Height));

            cameraParameters.SetPictureSize(pictureSizes[pictureCount].Width, pictureSizes[pictureCount].Height);
            cameraParameters.SetPreviewSize(previewSizes[previewCount].Width, previewSizes[previewCount].Height);
        }

        private void DisplayCameraUnavailable(Context context)
        {
            var alert = new AlertDialog.Builder(context);
            alert.SetMessage("Unable to open device camera, closing morse decoding");
            alert.SetTitle("Unable to open device camera");
            alert.SetPositiveButton("OK", (s, ev) =>
            {
                Finish();
            });
            alert.Create().Show();
        }

        private void DisplayCameraUnableInitialisePreview(Context context)
        {
            var alert = new AlertDialog.Builder(context);
            alert.SetMessage("Unable to determine preview size, closing morse decoding, please let me know supported sizes from debug option so it can be fixed.");
            alert.SetTitle("Unable to determine preview size");
            alert.SetPositiveButton("OK", (s, ev) =>
            {
                Finish();
            });
            alert.Create().Show();
        }

        private void DisplayCameraUnableInitialise(Context context)
        {
            var alert = new AlertDialog.Builder(context);
            alert.SetMessage("Unable to initialise camera, closing morse decoding.");
            alert.SetTitle("Unable to initialise camera");
            alert.SetPositiveButton("OK", (s, ev) =>
            {
                Finish();
            });
            alert.Create().Show();
        }

        /// <summary>
        /// Each failure path sets abortActivity, sends a telemetry event and shows a dialog whose
        /// OK button finishes the activity. Zero preview dimensions are raised as
        /// InvalidDataException so they get their own message; that catch must stay ahead of the
        /// general Exception catch.
        /// </summary>
        private void InitialiseCamera()
        {
            Dictionary<string, string> telemetryProps = new Dictionary<string, string>();
            Dictionary<string, double> telemetryMetrics = new Dictionary<string, double>();

            try
            {
                Log.Info("InitialiseCamera", "Initialising the camera - Start");
                var cameraId = CameraHelper.GetCameraId();
                if (cameraId != null)
                {
                    _camera = Android.Hardware.Camera.Open((int)cameraId);
                    _camera.SetErrorCallback(this);
                    setCameraDisplayOrientation(this, (int)cameraId, _camera);
                    var cameraParameters = _camera.GetParameters();
                    SetCameraPreviewSize(cameraParameters);
                    SetCameraPreviewFps(cameraParameters);

                    // The locks are explicitly turned off so white balance and exposure keep
                    // adjusting, and only where the device reports support.
                    if (cameraParameters.IsAutoWhiteBalanceLockSupported)
                    {
                        cameraParameters.AutoWhiteBalanceLock = false;
                    }

                    if (cameraParameters.IsAutoExposureLockSupported)
                    {
                        cameraParameters.AutoExposureLock = false;
                    }

                    // The size and format are read back after SetParameters so the fields reflect
                    // what the camera applied.
                    _camera.SetParameters(cameraParameters);

                    previewFormat = cameraParameters.PreviewFormat;
                    previewWidth = cameraParameters.PreviewSize.Width;
                    previewHeight = cameraParameters.PreviewSize.Height;

                    // Recorded before the zero checks so the exception telemetry includes the
                    // sizes that failed.
                    telemetryMetrics.Add("previewWidth", previewWidth);
                    telemetryMetrics.Add("previewHeight", previewHeight);

                    if (previewWidth == 0)
                    {
                        throw new InvalidDataException("previewWidth needs to be greater than 0");
                    }

                    if (previewHeight == 0)
                    {
                        throw new InvalidDataException("previewHeight needs to be greater than 0");
                    }

                    pixels = new int[previewWidth * previewHeight];
                    // Three bytes per pixel plus 4096 spare, for example 640x480 gives 921600 +
                    // 4096 = 925696 bytes.
                    buffer = new byte[previewWidth * previewHeight * 3 + 4096];
                }
                else
                {
                    abortActivity = true;
                    MetricsManager.TrackEvent("ActivityCamera - InitialiseCamera - CameraUnavailable", null, null);
                    DisplayCameraUnavailable(this);
                }
                Log.Info("InitialiseCamera", "Initialising the camera - End");
            }
            catch (InvalidDataException iDex)
            {
                abortActivity = true;
                telemetryProps.Add("Exception", String.Format("{0}{1}", iDex.Message, iDex.StackTrace));
                MetricsManager.TrackEvent("ActivityCamera - InitialiseCamera - Exception", telemetryProps, telemetryMetrics);
                Log.Error("InitialiseCamera", iDex.Message, iDex.StackTrace);
                DisplayCameraUnableInitialisePreview(this);
            }
            catch (Exception ex)
            {
                abortActivity = true;
                telemetryProps.Add("Exception", String.Format("{0}{1}", ex.Message, ex.StackTrace));
                MetricsManager.TrackEvent("ActivityCamera - InitialiseCamera - Exception", telemetryProps, telemetryMetrics);
                Log.Error("InitialiseCamera", ex.Message, ex.StackTrace);
                DisplayCameraUnableInitialise(this);
            }
        }
        #endregion

        #region Decoder callbacks

        private void InitialiseMorseDecoder()
        {
            if (!abortActivity)
            {
                // Shares the pixels and buffer arrays with this activity rather than allocating
                // its own; the two trailing arguments are passed as is.
                morseDecoder = new MorseDecoder(previewWidth, previewHeight, pixels, buffer, 10, 10);
                morseDecoder.EventCaptureAreaTrigger += MorseDecoder_EventCaptureAreaTrigger;
                morseDecoder.EventFirstFrameDecoded += MorseDecoder_EventFirstFrameDecoded;
                morseDecoder.EventNewLetterDecoded += MorseDecoder_EventNewLetterDecoded;
                morseDecoder.EventNewWordDecoded += MorseDecoder_EventNewWordDecoded;
                morseDecoder.EventCalibrationFrameCount += MorseDecoder_EventCalibrationFrameCount;
            }
        }

        private void MorseDecoder_EventCalibrationFrameCount(object sender, EventArgsCalibrationFrameCount e)
        {
            textView.Text = String.Format("Calibrating Morse {0} Pass({1}/{2})", e.CalibrationFrameCountType.ToString(), e.CalibrationFrameCountCurrent, e.CalibrationFrameCountLimit);
        }

        private void MorseDecoder_EventNewWordDecoded(object sender, EventArgsDecodedWord e)
        {
            // Appends the event's DecodedLetter plus a space, while the unlock check uses the
            // event's full DecodedWord.
            textView.Text += e.DecodedLetter.ToString() + " ";
            CheckCurrentWordUnlockCode(e.DecodedWord);
        }

        private void MorseDecoder_EventNewLetterDecoded(object sender, EventArgsDecodedLetter e)
        {
            textView.Text += e.DecodedLetter.ToString();
        }

        /// <summary>
        /// Clears the calibration progress text and shows the measured on and off periods; it also
        /// makes recalibration available.
        /// </summary>
        private void MorseDecoder_EventFirstFrameDecoded(object sender, EventArgsCaptureOnOffPeriod e)
        {
            buttonCalibrate.Enabled = true;
            textViewDecodingStatus.Text = String.Format("DECODING {0}x{1}@{2}-{3}-{4} On:{5} Off:{6}", 
                previewWidth, previewHeight, selectedMinFrameRate / 1000, selectedMaxFrameRate / 1000, previewFormat.ToString(), e.OnMorsePeriod, e.OffMorsePeriod);
            textView.Text = String.Empty;
        }
        #endregion

        #region TextureView callbacks
        /// <summary>
        /// Does nothing after a failed setup because _camera may be null. The buffer is queued
        /// before the buffered callback is registered and the preview started, so the first frame
        /// already has somewhere to land.
        /// </summary>
        void TextureView.ISurfaceTextureListener.OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height)
        {
            if (abortActivity)
            {
                return;
            }

            _camera.SetPreviewTexture(surface);
            _camera.AddCallbackBuffer(buffer);
            _camera.SetPreviewCallbackWithBuffer(this);
            _camera.StartPreview();
        }

        /// <summary>
        /// Returning true lets the TextureView release the surface texture itself.
        /// </summary>
        bool TextureView.ISurfaceTextureListener.OnSurfaceTextureDestroyed(SurfaceTexture surface)
        {
            if (_camera != null)
            {
                _camera.StopPreview();
                _camera.Release();
            }
            return true;
        }

        void TextureView.ISurfaceTextureListener.OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height)
        {
        }

        void TextureView.ISurfaceTextureListener.OnSurfaceTextureUpdated(SurfaceTexture surface)
        {
        }

        /// <summary>
        /// Stops decoding by clearing the flag directly and shows the camera's error code in the
        /// status line.
        /// </summary>
        public void OnError([GeneratedEnum] CameraError error, Android.Hardware.Camera camera)
        {
            morseDecoder.DecodingEnabled = false;
            textViewDecodingStatus.SetBackgroundColor(Resources.GetColor(Resource.Color.red));
            textViewDecodingStatus.Text = String.Format("Status: ERROR:{0}", error.ToString());
        }
        #endregion

        #region SurfaceView


        private void MorseDecoder_EventCaptureAreaTrigger(object sender, EventArgsCaptureAreaTrigger e)
        {
            // On state uses the green paint and off state uses the black paint.
            DrawCaptureArea(detectionView.Holder, e.LightSourceState == EnumLightSourceState.On ? capturePaintOn : capturePaintOff);
        }

        /// <summary>
        /// Both rectangles are redrawn on every call; the paints used must already have been set up
        /// by CalculateCaptureArea.
        /// </summary>
        private void DrawCaptureArea(ISurfaceHolder holder, Paint onOffPaint)
        {
            if (!abortActivity)
            {
                Canvas canvas = holder.LockCanvas();
                canvas.DrawRect(captureRectangle[0], captureRectangle[1], captureRectangle[2], captureRectangle[3], capturePaint);
                canvas.DrawRect(captureRectangleMotion[0], captureRectangleMotion[1], captureRectangleMotion[2], captureRectangleMotion[3], onOffPaint);
                holder.UnlockCanvasAndPost(canvas);
            }
        }

        public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height)
        {
        }

        /// <summary>
        /// Runs after OnCreate, so the decoder and preview size are already set when the area is
        /// computed.
        /// </summary>
        public void SurfaceCreated(ISurfaceHolder holder)
        {
            CalculateCaptureArea();
            DrawCaptureArea(holder, capturePaintOff);
        }

        /// <summary>
        /// Scales the decoder's capture size by an integer screen-to-preview factor and centres the
        /// result on the display. Example: a 1080x1920 screen with a 640x480 preview gives
        /// heightScale 1920/480 = 4 and widthScale 1080/640 = 1, so the scale is 4. A 10x10 capture
        /// area would then be drawn 40x40, with top 960 - 20 = 940 and left 540 - 20 = 520.
        /// </summary>
        private void CalculateCaptureArea()
        {
            if (!abortActivity)
            {
                var displayMetrics = Resources.DisplayMetrics;
                var frameHeight = displayMetrics.HeightPixels;
                var frameWidth = displayMetrics.WidthPixels;

                var heightScale = frameHeight / previewHeight;
                var widthScale = frameWidth / previewWidth;
                // The larger of the two factors is used, so the box grows by whichever axis fills
                // the screen more.
                var capturedAreaScale = heightScale > widthScale ? heightScale : widthScale;

                var capturedAreaHeight = morseDecoder.CaptureHeight * capturedAreaScale;
                var capturedAreaWidth = morseDecoder.CaptureWidth * capturedAreaScale;

                var top = frameHeight / 2 - capturedAreaHeight / 2;
                var left = frameWidth / 2 - capturedAreaWidth / 2;

                var bottom = top + capturedAreaHeight;
                var right = left + capturedAreaWidth;

                captureRectangle[0] = left;
                captureRectangle[1] = top;
                captureRectangle[2] = right;
                captureRectangle[3] = bottom;

                // The outer box sits one stroke width outside the inner one so the two strokes do
                // not overlap.
                captureRectangleMotion[0] = left - strokeWidth;
                captureRectangleMotion[1] = top - strokeWidth;
                captureRectangleMotion[2] = right + strokeWidth;
                captureRectangleMotion[3] = bottom + strokeWidth;

                capturePaint.SetStyle(Paint.Style.Stroke);
                capturePaint.Color = Color.Rgb(254, 33, 4);
                capturePaint.StrokeWidth = strokeWidth;

                capturePaintOn.SetStyle(Paint.Style.Stroke);
                capturePaintOn.Color = Color.Rgb(92, 194, 0);
                capturePaintOn.StrokeWidth = strokeWidth;

                capturePaintOff.SetStyle(Paint.Style.Stroke);
                capturePaintOff.Color = Color.Black;
                capturePaintOff.StrokeWidth = strokeWidth;
            }
        }

        public void SurfaceDestroyed(ISurfaceHolder holder)
        {
        }

        #endregion
    }
}
