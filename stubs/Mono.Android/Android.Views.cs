// Stand-in for Android.Views: the view tree that the device inflates from the app's layouts, the
// surfaces that it makes available while an activity shows, and the fixed portrait display.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
	public class View
	{
		internal string Kind;
		internal string Background;
		internal bool Shown = true;

		public View(Context context)
		{
			Context = context;
			Enabled = true;
		}

		internal Context Context { get; private set; }

		public int Id { get; set; }

		public object Tag { get; set; }

		public bool Enabled { get; set; }

		public event EventHandler Click;

		/// <summary>
		/// A tap: a disabled view ignores it.
		/// </summary>
		internal void PerformClick()
		{
			if (Enabled && Click != null)
				Click(this, EventArgs.Empty);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return Find(id) as T;
		}

		internal virtual View Find(int id)
		{
			return Id == id ? this : null;
		}

		public void SetBackgroundColor(Color color)
		{
			Background = Context.Device.Package.ColorName(color);
		}

		public void SetBackgroundResource(int resid)
		{
			Background = Context.Device.Package.NameOf("Drawable", resid);
		}

		public bool RequestFocus()
		{
			// Returns whether the view is enabled and moves no focus; Android also requires the
			// view to be focusable, and then gives it focus.
			return Enabled;
		}
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View>();

		public ViewGroup(Context context) : base(context)
		{
		}

		internal override View Find(int id)
		{
			View found = base.Find(id);
			for (int i = 0; found == null && i < Children.Count; i++)
				found = Children[i].Find(id);
			return found;
		}
	}

	public class LayoutInflater
	{
		private readonly Context context;

		internal LayoutInflater(Context context)
		{
			this.context = context;
		}

		public View Inflate(int resource, ViewGroup root)
		{
			// The root is ignored, so the view is never added to it; Android's two-argument
			// Inflate attaches the view to a non-null root.
			return context.Device.Package.Inflate(resource, context);
		}
	}

	public enum SurfaceOrientation
	{
		Rotation0 = 0,
		Rotation90 = 1,
		Rotation180 = 2,
		Rotation270 = 3
	}

	public enum SoftInput
	{
		StateVisible = 4
	}

	public class Window
	{
		/// <summary>
		/// The mode is ignored and no keyboard is shown; Android applies it to the window.
		/// </summary>
		public void SetSoftInputMode(SoftInput mode)
		{
		}
	}

	public class Display
	{
		public SurfaceOrientation Rotation { get; internal set; }
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	public interface ISurfaceHolder
	{
		void AddCallback(ISurfaceHolderCallback callback);

		void SetFormat(Format format);

		Canvas LockCanvas();

		void UnlockCanvasAndPost(Canvas canvas);
	}

	public interface ISurfaceHolderCallback
	{
		void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height);

		void SurfaceCreated(ISurfaceHolder holder);

		void SurfaceDestroyed(ISurfaceHolder holder);
	}

	public class SurfaceView : View, ISurfaceHolder
	{
		internal readonly List<ISurfaceHolderCallback> Callbacks = new List<ISurfaceHolderCallback>();

		/// <summary>
		/// The canvas last posted: what the surface shows.
		/// </summary>
		internal Canvas Posted;

		public SurfaceView(Context context) : base(context)
		{
		}

		public ISurfaceHolder Holder
		{
			get { return this; }
		}

		public void SetZOrderOnTop(bool onTop)
		{
		}

		void ISurfaceHolder.AddCallback(ISurfaceHolderCallback callback)
		{
			Callbacks.Add(callback);
		}

		void ISurfaceHolder.SetFormat(Format format)
		{
		}

		Canvas ISurfaceHolder.LockCanvas()
		{
			return new Canvas();
		}

		void ISurfaceHolder.UnlockCanvasAndPost(Canvas canvas)
		{
			Posted = canvas;
		}
	}

	public class TextureView : View
	{
		internal readonly SurfaceTexture Surface = new SurfaceTexture();

		public TextureView(Context context) : base(context)
		{
		}

		public ISurfaceTextureListener SurfaceTextureListener { get; set; }

		public interface ISurfaceTextureListener
		{
			void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height);

			bool OnSurfaceTextureDestroyed(SurfaceTexture surface);

			void OnSurfaceTextureSizeChanged(SurfaceTexture surface, int width, int height);

			void OnSurfaceTextureUpdated(SurfaceTexture surface);
		}
	}
}
