// Stand-in for Android.OS: the saved-state bundle, which the device always passes as null.
namespace Android.OS
{
	public class Bundle
	{
	}
}
