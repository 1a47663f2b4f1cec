// Stand-in for Android.App: activities, their attribute, the application and alert dialogs. The
// device (AndroidStandIn.Device) starts, stacks and finishes the activities as Android does.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidStandIn;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		Ok = -1
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ActivityAttribute : Attribute
	{
		public string Label { get; set; }

		public string Icon { get; set; }

		public string Theme { get; set; }

		public bool MainLauncher { get; set; }

		public bool NoHistory { get; set; }

		public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
	}

	public class Application : Context
	{
	}

	public class Activity : Context
	{
		internal Activity Caller;
		internal int RequestCode;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;
		internal View ContentView;

		public Intent Intent { get; internal set; }

		public string Title { get; set; }

		public Application Application
		{
			get { return Device.Application; }
		}

		public LayoutInflater LayoutInflater
		{
			get { return new LayoutInflater(this); }
		}

		public IWindowManager WindowManager
		{
			get { return Device; }
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		internal void Create()
		{
			OnCreate(null);
			OnResume();
		}

		internal void Resume()
		{
			OnResume();
		}

		internal void ActivityResult(int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult(requestCode, resultCode, data);
		}

		public void SetContentView(int layoutResID)
		{
			ContentView = Device.Package.Inflate(layoutResID, this);
		}

		public T FindViewById<T>(int id) where T : View
		{
			return ContentView == null ? null : ContentView.FindViewById<T>(id);
		}

		public void StartActivity(Intent intent)
		{
			Device.Launch(this, intent, -1);
		}

		public void StartActivity(Type type)
		{
			StartActivity(new Intent(this, type));
		}

		public void StartActivityForResult(Intent intent, int requestCode)
		{
			Device.Launch(this, intent, requestCode);
		}

		public void SetResult(Result resultCode)
		{
			SetResult(resultCode, null);
		}

		public void SetResult(Result resultCode, Intent data)
		{
			ResultCode = resultCode;
			ResultData = data;
		}

		public void Finish()
		{
			Device.Finish(this);
		}

		/// <summary>
		/// Runs the action at once on the UI thread, or posts it there from any other thread.
		/// </summary>
		public void RunOnUiThread(Action action)
		{
			Device.RunOnUiThread(action);
		}
	}

	public class AlertDialog
	{
		internal readonly Activity Owner;
		internal string Title;
		internal string Message;
		internal View View;
		internal readonly List<Button> Buttons = new List<Button>();

		private AlertDialog(Activity owner)
		{
			Owner = owner;
		}

		public Window Window
		{
			get { return new Window(); }
		}

		public void Show()
		{
			Owner.Device.Show(this);
		}

		internal class Button
		{
			public string Label;
			public EventHandler<DialogClickEventArgs> Handler;
		}

		public class Builder
		{
			private readonly AlertDialog dialog;

			public Builder(Context context)
			{
				// Casts the context to Activity, so any other context throws InvalidCastException
				// here, whereas Android accepts any context.
				dialog = new AlertDialog((Activity)context);
			}

			public Builder SetTitle(string title)
			{
				dialog.Title = title;
				return this;
			}

			public Builder SetMessage(string message)
			{
				dialog.Message = message;
				return this;
			}

			public Builder SetView(View view)
			{
				dialog.View = view;
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				return SetButton(text, handler);
			}

			public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				return SetButton(text, handler);
			}

			public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				return SetButton(text, handler);
			}

			/// <summary>
			/// Adds each button in call order, so a second positive button is added beside the
			/// first; Android keeps one button per role, and a later call replaces the earlier one.
			/// </summary>
			private Builder SetButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				dialog.Buttons.Add(new Button { Label = text, Handler = handler });
				return this;
			}

			public AlertDialog Create()
			{
				// Hands back the same dialog on each call; Android builds a new dialog each time.
				return dialog;
			}
		}
	}
}
