/*
 * Shows the splash layout, then on a pool thread creates the saved-codes table, waits two seconds
 * and starts MainActivity from the UI thread.
 */
using System.Threading;

using Android.App;
using Android.OS;
using Android.Runtime;


namespace bf4eesolverandroid
{
	/// <summary>
	/// NoHistory keeps the splash off the back stack, so Back from MainActivity does not return
	/// here.
	/// </summary>
	[Activity (Theme = "@style/Theme.Splash", Label = "BF4 Lantern Solver", MainLauncher = true, Icon = "@drawable/AndroidIcon", NoHistory = true)]
	public class SplashActivity : Activity
	{
		static readonly string TAG = "X:" + typeof(SplashActivity).Name;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.SplashLayout);

			ThreadPool.QueueUserWorkItem(o => LoadActivity());

		}

		protected override void OnResume ()
		{
			base.OnResume ();
		}

		void LoadActivity ()
		{

			CreateDatabase ();

			//simulate the lag of doing other stuff
			Thread.Sleep (2000);
			// Posted to the UI thread because LoadActivity runs on a pool thread.
			RunOnUiThread(() => { StartActivity (typeof(MainActivity)); });

		}

		void CreateDatabase()
		{
			DatabaseHelper.CreateSavedCodesTable ();
		}
	}
}
