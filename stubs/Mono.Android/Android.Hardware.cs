// Stand-in for Android.Hardware's camera. This device has no camera: NumberOfCameras is 0 and Open
// fails, as on a phone without one.
using System;
using System.Collections.Generic;
using Android.Graphics;

namespace Android.Hardware
{
	public enum CameraFacing
	{
		Back = 0,
		Front = 1
	}

	public enum CameraError
	{
		Unknown = 1,
		ServerDied = 100
	}

	public class Camera
	{
		public static int NumberOfCameras
		{
			get { return 0; }
		}

		public static void GetCameraInfo(int cameraId, CameraInfo cameraInfo)
		{
			throw new Exception("Unknown camera " + cameraId);
		}

		public static Camera Open(int cameraId)
		{
			throw new Exception("Fail to connect to camera service");
		}

		public Parameters GetParameters()
		{
			throw new NotSupportedException();
		}

		public void SetParameters(Parameters parameters)
		{
		}

		public void SetErrorCallback(IErrorCallback cb)
		{
		}

		public void SetDisplayOrientation(int degrees)
		{
		}

		public void SetPreviewTexture(SurfaceTexture surfaceTexture)
		{
		}

		public void AddCallbackBuffer(byte[] callbackBuffer)
		{
		}

		public void SetPreviewCallbackWithBuffer(IPreviewCallback cb)
		{
		}

		public void StartPreview()
		{
		}

		public void StopPreview()
		{
		}

		public void Release()
		{
		}

		public class CameraInfo
		{
			public CameraFacing Facing { get; set; }

			public int Orientation { get; set; }
		}

		public class Size
		{
			public int Width { get; set; }

			public int Height { get; set; }
		}

		public class Parameters
		{
			public IList<int[]> SupportedPreviewFpsRange { get; internal set; }

			public IList<Size> SupportedPreviewSizes { get; internal set; }

			public IList<Size> SupportedPictureSizes { get; internal set; }

			public Size PreviewSize { get; internal set; }

			public ImageFormatType PreviewFormat { get; set; }

			public bool IsAutoWhiteBalanceLockSupported { get; internal set; }

			public bool AutoWhiteBalanceLock { get; set; }

			public bool IsAutoExposureLockSupported { get; internal set; }

			public bool AutoExposureLock { get; set; }

			public void SetPreviewFpsRange(int min, int max)
			{
			}

			public void SetPictureSize(int width, int height)
			{
			}

			public void SetPreviewSize(int width, int height)
			{
			}
		}

		public interface IPreviewCallback
		{
			void OnPreviewFrame(byte[] data, Camera camera);
		}

		public interface IErrorCallback
		{
			void OnError(CameraError error, Camera camera);
		}
	}
}
