// Stand-in for Xamarin.Android's Android.Runtime: the attributes the app carries and the resource
// id manager that runs the app's Resource.UpdateIdValues once.
using System;
using System.Reflection;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class GeneratedEnumAttribute : Attribute
	{
	}

	/// <summary>
	/// Names the Resource class of an assembly; IsApplication marks the app's own.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute(string fullName)
		{
			FullName = fullName;
		}

		public string FullName { get; private set; }

		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		private static bool updated;

		/// <summary>
		/// Finds the loaded assembly whose ResourceDesignerAttribute marks the application and calls
		/// its Resource class's UpdateIdValues, once.
		/// </summary>
		public static void UpdateIdValues()
		{
			lock (typeof(ResourceIdManager))
			{
				if (updated)
					return;
				updated = true;
			}
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
				if (designer != null && designer.IsApplication)
				{
					assembly.GetType(designer.FullName).GetMethod("UpdateIdValues").Invoke(null, null);
					return;
				}
			}
		}
	}
}
