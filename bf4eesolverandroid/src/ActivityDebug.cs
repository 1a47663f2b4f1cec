/*
 * Opens the camera once and lists its supported preview frame rate ranges, preview sizes and
 * picture sizes, both on screen and in one telemetry event. Any exception is shown in an error
 * dialog without closing the screen, and the camera is always released in the finally block.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Hardware;
using System.Text;
using HockeyApp;
using System;
using System.Collections.Generic;
using Android.Util;
using Android.Content;

namespace bf4eesolverandroid
{
    [Activity(Label = "ActivityDebug")]
    public class ActivityDebug : Activity
    {
        private TextView textViewDebug;
        private StringBuilder debugText;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Debug);
            Title = GetString(Resource.String.ApplicationDebugScreenTitle);

            textViewDebug = FindViewById<TextView>(Resource.Id.textViewDebug);
            debugText = new StringBuilder();

            GetDebugInformation();
        }

        private void DisplayCameraUnavailable(Context context)
        {
            var alert = new AlertDialog.Builder(context);
            alert.SetMessage("Unable to open device camera, closing");
            alert.SetTitle("Unable to open device camera");
            alert.SetPositiveButton("OK", (s, ev) =>
            {
                Finish();
            });
            alert.Create().Show();
        }

        private void GetDebugInformation()
        {
            Dictionary<string, string> telemetryProps = new Dictionary<string, string>();
            Dictionary<string, double> telemetryMetrics = new Dictionary<string, double>();

            Camera camera = null;
            try
            {
                var cameraId = CameraHelper.GetCameraId();
                if (cameraId != null)
                {
                    camera = Camera.Open((int)cameraId);
                    Camera.Parameters parameters = camera.GetParameters();
                    var cameraParametersFrameRate = parameters.SupportedPreviewFpsRange;
                    var cameraParametersPreviewSizes = parameters.SupportedPreviewSizes;
                    var cameraParametersPictureSizes = parameters.SupportedPictureSizes;

                    debugText.AppendLine("Supported Framerates");
                    // Lists are walked from the last entry to the first, but telemetry keys use
                    // the original index, so each key stays unique within its prefix.
                    for (int i = cameraParametersFrameRate.Count - 1; i >= 0; i--)
                    {
                        int[] range = cameraParametersFrameRate[i];
                        // Rates are divided by 1000 with integer division, so 7500 prints as 7.
                        debugText.AppendLine(String.Format("Min Fps:{0} Max Fps:{1}", range[0] / 1000, range[1] / 1000));
                        telemetryProps.Add(String.Format("Supported Framerate {0}", i), String.Format("Min Fps:{0} Max Fps:{1}", range[0] / 1000, range[1] / 1000));                        
                    }
                    
                    debugText.AppendLine("Supported Preview Sizes");
                    for (int i = cameraParametersPreviewSizes.Count - 1; i >= 0; i--)
                    {
                        Camera.Size size = cameraParametersPreviewSizes[i];
                        debugText.AppendLine(String.Format("Width:{0} Height:{1}", size.Width, size.Height));
                        telemetryProps.Add(String.Format("Preview Size {0}", i), String.Format("Width:{0} Height:{1}", size.Width, size.Height));                        
                    }
                    
                    debugText.AppendLine("Supported Picture Sizes");
                    for (int i = cameraParametersPictureSizes.Count - 1; i >= 0; i--)
                    {
                        Camera.Size size = cameraParametersPictureSizes[i];
                        debugText.AppendLine(String.Format("Width:{0} Height:{1}", size.Width, size.Height));
                        telemetryProps.Add(String.Format("Picture Size {0}", i), String.Format("Width:{0} Height:{1}", size.Width, size.Height));                        
                    }

                    textViewDebug.Text = debugText.ToString();

                    // Sent once, only after all three lists were read without error.
                    MetricsManager.TrackEvent("ActivityDebug - GetDebugInformation", telemetryProps, telemetryMetrics);
                }
                else
                {
                    DisplayCameraUnavailable(this);
                }
            }
            catch (Exception ex)
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetMessage(ex.Message);
                alert.SetTitle("Error");
                alert.SetPositiveButton("OK", (s, ev) =>
                {
                });
                alert.Create().Show();
            }
            finally
            {
                // The camera is null here when no camera id was found or Open threw.
                if (camera != null)
                {
                    camera.Release();
                }
            }
        }
    }
}
