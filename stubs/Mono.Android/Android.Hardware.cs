// Stand-in for Android.Hardware's camera. The device's one camera, when it has a recording, faces
// back at orientation 90 and plays the recording as its preview, frame by frame in real time, into
// the buffers that the app hands it; without a recording the device has no camera.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using Android.Graphics;
using AndroidStandIn;

namespace Android.Hardware
{
	public enum CameraFacing
	{
		Back = 0,
		Front = 1
	}

	public enum CameraError
	{
	}

	public class Camera
	{
		internal static Device Device;
		internal static Recording Recording;

		private readonly Queue<byte[]> buffers = new Queue<byte[]>();
		private Parameters parameters;
		private IPreviewCallback previewCallback;
		private volatile bool previewing;

		private Camera()
		{
			int fps = (int)Math.Round(Recording.FramesPerSecond * 1000);
			var size = new Size { Width = Recording.Width, Height = Recording.Height };
			parameters = new Parameters
			{
				SupportedPreviewFpsRange = new List<int[]> { new[] { fps, fps } },
				SupportedPreviewSizes = new List<Size> { size },
				SupportedPictureSizes = new List<Size> { size },
				PreviewSize = size,
				PreviewFormat = ImageFormatType.Nv21
			};
		}

		public static int NumberOfCameras
		{
			get { return Recording == null ? 0 : 1; }
		}

		public static void GetCameraInfo(int cameraId, CameraInfo cameraInfo)
		{
			if (cameraId < 0 || cameraId >= NumberOfCameras)
				throw new Exception("Unknown camera " + cameraId);
			cameraInfo.Facing = CameraFacing.Back;
			cameraInfo.Orientation = 90;
		}

		public static Camera Open(int cameraId)
		{
			if (cameraId < 0 || cameraId >= NumberOfCameras)
				throw new Exception("Fail to connect to camera service");
			return new Camera();
		}

		public Parameters GetParameters()
		{
			return parameters.Copy();
		}

		public void SetParameters(Parameters parameters)
		{
			this.parameters = parameters.Copy();
		}

		/// <summary>
		/// The callback is not kept, so no error is ever reported to it.
		/// </summary>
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
			lock (buffers)
				buffers.Enqueue(callbackBuffer);
		}

		public void SetPreviewCallbackWithBuffer(IPreviewCallback cb)
		{
			previewCallback = cb;
		}

		public void StartPreview()
		{
			if (previewing)
				return;
			previewing = true;
			new Thread(Play) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Frame i is due i/fps seconds after the start; it goes into a buffer that the app handed
		/// back, and to the preview callback on the UI thread. With no buffer waiting it is dropped.
		/// </summary>
		private void Play()
		{
			var clock = Stopwatch.StartNew();
			int index = 0;
			foreach (byte[] frame in Recording.Frames())
			{
				long due = (long)(index++ * 1000 / Recording.FramesPerSecond);
				if (due > clock.ElapsedMilliseconds)
					Thread.Sleep((int)(due - clock.ElapsedMilliseconds));
				if (!previewing)
					return;
				byte[] buffer;
				lock (buffers)
				{
					if (buffers.Count == 0 || buffers.Peek().Length < frame.Length)
						continue;
					buffer = buffers.Dequeue();
				}
				Array.Copy(frame, buffer, frame.Length);
				Device.Post(() =>
				{
					if (previewing && previewCallback != null)
						previewCallback.OnPreviewFrame(buffer, this);
				});
			}
		}

		public void StopPreview()
		{
			previewing = false;
		}

		public void Release()
		{
			// Only stops the preview, so the camera can still be used afterwards; Android throws
			// on any call made after Release.
			previewing = false;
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
			internal Parameters()
			{
			}

			public IList<int[]> SupportedPreviewFpsRange { get; internal set; }

			public IList<Size> SupportedPreviewSizes { get; internal set; }

			public IList<Size> SupportedPictureSizes { get; internal set; }

			public Size PreviewSize { get; internal set; }

			public ImageFormatType PreviewFormat { get; set; }

			/// <summary>
			/// Always false here, so the app always sees a camera without these locks; on Android
			/// the answer depends on the camera.
			/// </summary>
			public bool IsAutoWhiteBalanceLockSupported
			{
				get { return false; }
			}

			public bool AutoWhiteBalanceLock { get; set; }

			public bool IsAutoExposureLockSupported
			{
				get { return false; }
			}

			public bool AutoExposureLock { get; set; }

			/// <summary>
			/// Ignores the range, which Android would store in these parameters.
			/// </summary>
			public void SetPreviewFpsRange(int min, int max)
			{
			}

			public void SetPictureSize(int width, int height)
			{
			}

			public void SetPreviewSize(int width, int height)
			{
				PreviewSize = new Size { Width = width, Height = height };
			}

			internal Parameters Copy()
			{
				return (Parameters)MemberwiseClone();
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
