// Part of the Android stand-in's device: the installed app's package. It reads the manifest and the
// resource files that the app carries, and maps ids to names through the app's Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;

namespace AndroidStandIn
{
	public class Package
	{
		private static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

		private readonly Type resource;
		private readonly Dictionary<string, string> strings;
		private readonly Dictionary<string, string> colors;

		public Package(Assembly assembly)
		{
			Assembly = assembly;
			resource = assembly.GetType(assembly.GetCustomAttribute<ResourceDesignerAttribute>().FullName);
			XElement manifest = Load("AndroidManifest.xml");
			Name = (string)manifest.Attribute("package");
			VersionCode = (int)manifest.Attribute(android + "versionCode");
			strings = Values("strings.xml");
			colors = Values("colors.xml");
		}

		public Assembly Assembly { get; private set; }

		public string Name { get; private set; }

		public int VersionCode { get; private set; }

		private XElement Load(string name)
		{
			using (Stream stream = Assembly.GetManifestResourceStream(name))
			{
				if (stream == null)
					throw new FileNotFoundException("The app carries no resource " + name);
				return XDocument.Load(stream).Root;
			}
		}

		private Dictionary<string, string> Values(string file)
		{
			return Load("Resources/values/" + file).Elements().ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
		}

		/// <summary>
		/// The name of the field of Resource.kind (Layout, Id, String, Color, Drawable) that holds
		/// the id, or null.
		/// </summary>
		public string NameOf(string kind, int id)
		{
			FieldInfo field = resource.GetNestedType(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id);
			return field == null ? null : field.Name;
		}

		public int IdOf(string kind, string name)
		{
			FieldInfo field = resource.GetNestedType(kind).GetField(name);
			if (field == null)
				throw new ArgumentException(string.Format("No {0} resource named {1}", kind, name));
			return (int)field.GetRawConstantValue();
		}

		public string GetString(int id)
		{
			return Text("@string/" + NameOf("String", id));
		}

		public Color GetColor(int id)
		{
			return ParseColor(colors[NameOf("Color", id)]);
		}

		private static Color ParseColor(string value)
		{
			return new Color(Convert.ToInt32(value.TrimStart('#').PadLeft(8, 'F'), 16));
		}

		/// <summary>
		/// The colour's name in the app's colours where one matches, else its value.
		/// </summary>
		public string ColorName(Color color)
		{
			string name = colors.Keys.FirstOrDefault(k => ParseColor(colors[k]).ToArgb() == color.ToArgb());
			return name ?? color.ToString();
		}

		/// <summary>
		/// Resolves "@string/name" to the string's text, with Android's escapes undone; anything else
		/// is literal text.
		/// </summary>
		private string Text(string value)
		{
			if (value == null || !value.StartsWith("@string/"))
				return value;
			return strings[value.Substring(8)].Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
		}

		/// <summary>
		/// Makes the views of the layout file named like the id's field in Resource.Layout.
		/// </summary>
		public View Inflate(int layoutId, Context context)
		{
			return Create(Load("Resources/layout/" + NameOf("Layout", layoutId) + ".xml"), context);
		}

		private View Create(XElement element, Context context)
		{
			string kind = element.Name.LocalName;
			Type type = typeof(View).Assembly.GetType("Android.Widget." + kind) ?? typeof(View).Assembly.GetType("Android.Views." + kind)
				?? (element.HasElements ? typeof(ViewGroup) : typeof(View));
			var view = (View)Activator.CreateInstance(type, context);
			view.Kind = kind;
			string id = (string)element.Attribute(android + "id");
			if (id != null)
				view.Id = IdOf("Id", id.Substring(id.IndexOf('/') + 1));
			view.Tag = (string)element.Attribute(android + "tag");
			view.Enabled = (string)element.Attribute(android + "enabled") != "false";
			string background = (string)element.Attribute(android + "background");
			if (background != null)
				view.Background = background.Substring(background.IndexOf('/') + 1);
			var textView = view as Android.Widget.TextView;
			if (textView != null)
				textView.Text = Text((string)element.Attribute(android + "text")) ?? string.Empty;
			var group = view as ViewGroup;
			if (group != null)
				group.Children.AddRange(element.Elements().Select(e => Create(e, context)));
			return view;
		}
	}
}
