// Stand-in for Android.Content (with Android.Content.PM and Android.Content.Res): contexts, intents
// and the package's resources, all answered by the device from the app's own resource files.
using System;
using System.Collections.Generic;
using AndroidStandIn;

namespace Android.Content
{
	public abstract class Context
	{
		internal Device Device;

		public string PackageName
		{
			get { return Device.Package.Name; }
		}

		public PM.PackageManager PackageManager
		{
			get { return new PM.PackageManager(Device.Package); }
		}

		public Res.Resources Resources
		{
			get { return new Res.Resources(Device.Package); }
		}

		public string GetString(int resId)
		{
			return Device.Package.GetString(resId);
		}
	}

	public class Intent
	{
		private readonly Dictionary<string, object> extras = new Dictionary<string, object>();

		public Intent(Context packageContext, Type type)
		{
			// The context is ignored and only the class is kept; Android also takes the package
			// name from the context.
			Component = type;
		}

		/// <summary>
		/// The activity class that the intent starts.
		/// </summary>
		internal Type Component { get; private set; }

		public Intent PutExtra(string name, string value)
		{
			extras[name] = value;
			return this;
		}

		public Intent PutExtra(string name, int value)
		{
			extras[name] = value;
			return this;
		}

		public string GetStringExtra(string name)
		{
			object value;
			return extras.TryGetValue(name, out value) ? value as string : null;
		}

		public int GetIntExtra(string name, int defaultValue)
		{
			object value;
			return extras.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
		}
	}

	public class DialogClickEventArgs : EventArgs
	{
		internal DialogClickEventArgs()
		{
		}
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		Portrait = 1
	}

	public enum PackageInfoFlags
	{
	}

	public class PackageInfo
	{
		public int VersionCode { get; internal set; }
	}

	public class PackageManager
	{
		private readonly Package package;

		internal PackageManager(Package package)
		{
			this.package = package;
		}

		/// <summary>
		/// Answers for the installed app only, from its manifest.
		/// </summary>
		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			// The flags are ignored, and an unknown name throws ArgumentException, where Android
			// throws NameNotFoundException.
			if (packageName != package.Name)
				throw new ArgumentException("Package not found: " + packageName);
			return new PackageInfo { VersionCode = package.VersionCode };
		}
	}
}

namespace Android.Content.Res
{
	public class Resources
	{
		private readonly Package package;

		internal Resources(Package package)
		{
			this.package = package;
		}

		public Android.Graphics.Color GetColor(int id)
		{
			return package.GetColor(id);
		}

		public Android.Util.DisplayMetrics DisplayMetrics
		{
			get { return new Android.Util.DisplayMetrics { WidthPixels = Device.ScreenWidth, HeightPixels = Device.ScreenHeight }; }
		}
	}
}
