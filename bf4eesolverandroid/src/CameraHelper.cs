/*
 * Picks the camera index to open, preferring a back-facing camera over a front-facing one.
 */
using Android.Hardware;

namespace bf4eesolverandroid
{
    static class CameraHelper
    {
        internal static int? GetCameraId()
        {
            int? frontId = null;
            int? backId = null;

            Camera.CameraInfo cameraInfo = new Camera.CameraInfo();
            int cameraCount = Camera.NumberOfCameras;
            // Later matches overwrite earlier ones, so among several cameras facing the same way
            // the highest index wins. For cameras 0 (back) and 1 (front), the result is 0.
            for (int camIdx = 0; camIdx < cameraCount; camIdx++)
            {
                Camera.GetCameraInfo(camIdx, cameraInfo);
                if (cameraInfo.Facing == CameraFacing.Front)
                {
                    frontId = camIdx;
                }
                else if (cameraInfo.Facing == CameraFacing.Back)
                {
                    backId = camIdx;
                }
            }

            if (backId.HasValue)
                return backId.Value;
            else if (frontId.HasValue)
                return frontId.Value;

            // Returns null when there are no cameras, or none facing front or back.
            return null;
        }
    }
}
