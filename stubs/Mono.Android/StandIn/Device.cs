// The Android stand-in's device: a host for one app that runs its activities as Android does, on
// one UI thread, and takes a person's input (tap, type, press, back, wait). It prints the screen as
// text; nothing is drawn.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Stopwatch = System.Diagnostics.Stopwatch;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Hardware;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
	public class Device : IWindowManager
	{
		public const int ScreenWidth = 1080;
		public const int ScreenHeight = 1920;

		private readonly List<Activity> stack = new List<Activity>();
		private readonly List<AlertDialog> dialogs = new List<AlertDialog>();
		private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
		private readonly Thread uiThread = Thread.CurrentThread;

		/// <summary>
		/// Installs the app. Its documents folder (the HOME of this process) is dataDirectory, or
		/// by default the device's own folder in the user's home, outside any checkout. With a
		/// recording (.y4m) the device has a camera that plays it.
		/// </summary>
		public Device(Assembly app, string dataDirectory = null, string cameraRecording = null)
		{
			Camera.Device = this;
			Camera.Recording = cameraRecording == null ? null : new Recording(cameraRecording);
			Package = new Package(app);
			Application = new Application { Device = this };
			dataDirectory = dataDirectory ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".android-standin", Package.Name);
			Directory.CreateDirectory(Path.Combine(dataDirectory, "Documents"));
			Environment.SetEnvironmentVariable("HOME", dataDirectory);
		}

		public Package Package { get; private set; }

		internal Application Application { get; private set; }

		/// <summary>
		/// True once the last activity has finished.
		/// </summary>
		public bool Ended { get; private set; }

		public Activity Top
		{
			get { return stack.LastOrDefault(); }
		}

		public Display DefaultDisplay
		{
			get { return new Display { Rotation = SurfaceOrientation.Rotation0 }; }
		}

		/// <summary>
		/// Starts the activity marked MainLauncher.
		/// </summary>
		public void Start()
		{
			Type launcher = Package.Assembly.GetTypes().First(t => Attribute(t) is ActivityAttribute a && a.MainLauncher);
			Launch(null, new Intent(null, launcher), -1);
		}

		private static ActivityAttribute Attribute(Type type)
		{
			return type.GetCustomAttribute<ActivityAttribute>();
		}

		/// <summary>
		/// Puts a new activity on top, created and resumed; a NoHistory activity that it covers
		/// leaves the stack.
		/// </summary>
		internal void Launch(Activity caller, Intent intent, int requestCode)
		{
			var activity = (Activity)Activator.CreateInstance(intent.Component);
			activity.Device = this;
			activity.Intent = intent;
			activity.Caller = caller;
			activity.RequestCode = requestCode;
			activity.Title = Attribute(intent.Component).Label;
			Activity covered = Top;
			stack.Add(activity);
			activity.Create();
			if (stack.Contains(activity))
				ShowSurfaces(activity, true);
			if (covered != null && Attribute(covered.GetType()).NoHistory)
				Finish(covered);
		}

		/// <summary>
		/// Takes the activity off the stack with its dialogs, hands its result to the activity that
		/// started it for one, and resumes the one below; an empty stack ends the app.
		/// </summary>
		internal void Finish(Activity activity)
		{
			bool wasTop = activity == Top;
			if (!stack.Remove(activity))
				return;
			dialogs.RemoveAll(d => d.Owner == activity);
			ShowSurfaces(activity, false);
			if (activity.Caller != null && activity.RequestCode >= 0)
				activity.Caller.ActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
			if (stack.Count == 0)
				Ended = true;
			else if (wasTop)
				Top.Resume();
		}

		/// <summary>
		/// Makes the surfaces of the activity's texture and surface views available, or destroys
		/// them.
		/// </summary>
		private static void ShowSurfaces(Activity activity, bool available)
		{
			foreach (View view in Flatten(activity.ContentView))
			{
				var texture = view as TextureView;
				if (texture != null && texture.SurfaceTextureListener != null)
				{
					if (available)
						texture.SurfaceTextureListener.OnSurfaceTextureAvailable(texture.Surface, ScreenWidth, ScreenHeight);
					else
						texture.SurfaceTextureListener.OnSurfaceTextureDestroyed(texture.Surface);
				}
				var surface = view as SurfaceView;
				if (surface != null)
					foreach (ISurfaceHolderCallback callback in surface.Callbacks)
					{
						if (available)
							callback.SurfaceCreated(surface.Holder);
						else
							callback.SurfaceDestroyed(surface.Holder);
					}
			}
		}

		internal void Show(AlertDialog dialog)
		{
			if (stack.Contains(dialog.Owner))
				dialogs.Add(dialog);
		}

		private AlertDialog Dialog
		{
			get { return dialogs.LastOrDefault(d => d.Owner == Top); }
		}

		public string DialogTitle
		{
			get { return Dialog == null ? null : Dialog.Title; }
		}

		public string DialogMessage
		{
			get { return Dialog == null ? null : Dialog.Message; }
		}

		internal void RunOnUiThread(Action action)
		{
			if (Thread.CurrentThread == uiThread)
				action();
			else
				Post(action);
		}

		internal void Post(Action action)
		{
			queue.Add(action);
		}

		/// <summary>
		/// Waits, running the work posted to the UI thread as it comes.
		/// </summary>
		public void Wait(int milliseconds)
		{
			var clock = Stopwatch.StartNew();
			Action action;
			while (!Ended && queue.TryTake(out action, Math.Max(0, milliseconds - (int)clock.ElapsedMilliseconds)))
				action();
		}

		/// <summary>
		/// The view with that id on the open dialog, or else on the screen; with a row, in that row
		/// of the screen's list.
		/// </summary>
		public View Find(string id, int? row = null)
		{
			View root = Dialog != null ? Dialog.View : Top.ContentView;
			if (row.HasValue)
			{
				var list = Flatten(root).OfType<ListView>().FirstOrDefault();
				root = list != null && row.Value >= 0 && row.Value < list.Rows.Count ? list.Rows[row.Value] : null;
			}
			View view = root == null ? null : root.FindViewById<View>(Package.IdOf("Id", id));
			if (view == null || !view.Shown)
				throw new ArgumentException("No view " + id + " on the screen");
			return view;
		}

		public void Tap(string id, int? row = null)
		{
			Find(id, row).PerformClick();
		}

		public void Type(string id, string text)
		{
			((TextView)Find(id)).Text = text;
		}

		/// <summary>
		/// Presses the open dialog's button with that label: its handler runs and the dialog closes.
		/// </summary>
		public void Press(string label)
		{
			AlertDialog dialog = Dialog;
			var button = dialog == null ? null : dialog.Buttons.FirstOrDefault(b => b.Label == label);
			if (button == null)
				throw new ArgumentException("No dialog button " + label);
			if (button.Handler != null)
				button.Handler(dialog, new DialogClickEventArgs());
			dialogs.Remove(dialog);
		}

		/// <summary>
		/// The back key closes the open dialog, or else goes to the activity.
		/// </summary>
		public void Back()
		{
			if (Dialog != null)
				dialogs.Remove(Dialog);
			else
				Top.OnBackPressed();
		}

		private static IEnumerable<View> Flatten(View view)
		{
			yield return view;
			var group = view as ViewGroup;
			if (group != null && view.Shown)
				foreach (View child in group.Children)
					foreach (View v in Flatten(child))
						yield return v;
		}

		/// <summary>
		/// The screen as text: the title, each view with an id or text in layout order, a list's
		/// rows by index, and the open dialog.
		/// </summary>
		public string Render()
		{
			var screen = new StringBuilder();
			if (Ended)
				return "(the app has ended)\n";
			screen.AppendLine("== " + Top.Title + " ==");
			Render(screen, Top.ContentView, "");
			AlertDialog dialog = Dialog;
			if (dialog != null)
			{
				screen.AppendLine("-- dialog: " + dialog.Title + " --");
				if (dialog.Message != null)
					screen.AppendLine("  " + dialog.Message.Replace("\n", "\n  "));
				Render(screen, dialog.View, "  ");
				screen.AppendLine("  " + string.Join(" ", dialog.Buttons.Select(b => "[" + b.Label + "]")));
			}
			return screen.ToString();
		}

		private void Render(StringBuilder screen, View root, string indent)
		{
			if (root == null)
				return;
			foreach (View view in Flatten(root).Where(v => v.Shown))
			{
				var textView = view as TextView;
				if (view.Id != 0 || (textView != null && textView.Text.Length > 0))
				{
					screen.Append(indent).Append(view.Id != 0 ? Package.NameOf("Id", view.Id) : "-").Append(' ').Append(view.Kind);
					if (textView != null)
						screen.Append(" \"").Append(textView.Text.Replace("\n", "\\n")).Append('"');
					if (!view.Enabled)
						screen.Append(" disabled");
					if (view.Background != null)
						screen.Append(" background=").Append(view.Background);
					screen.AppendLine();
				}
				var list = view as ListView;
				if (list != null)
					for (int i = 0; i < list.Rows.Count; i++)
					{
						screen.Append(indent).AppendLine("  row " + i + ":");
						Render(screen, list.Rows[i], indent + "    ");
					}
			}
		}
	}
}
