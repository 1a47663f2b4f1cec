// Stand-in for the HockeyApp SDK, a hosted crash-report and metrics service that is not rebuilt:
// registering and tracking accept the call and send nothing.
using System.Collections.Generic;

namespace HockeyApp
{
	public static class MetricsManager
	{
		public static void Register(global::Android.App.Application application, string appId)
		{
		}

		public static void TrackEvent(string eventName, IDictionary<string, string> properties, IDictionary<string, double> measurements)
		{
		}
	}
}

namespace HockeyApp.Android
{
	public static class CrashManager
	{
		public static void Register(global::Android.Content.Context context, string appId)
		{
		}
	}
}

namespace HockeyApp.Android.Metrics
{
	// The app names this namespace; its metrics calls go to HockeyApp.MetricsManager.
	internal static class MetricsNamespace
	{
	}
}
