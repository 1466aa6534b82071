// Stand-in for Mono.Android: resources read from the Resources/ folder beside the assembly whose
// ResourceDesigner attribute names the id's Resource class.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources
	{
		public Resources(float density)
		{
			DisplayMetrics = new DisplayMetrics { Density = density };
		}

		public DisplayMetrics DisplayMetrics { get; }

		public Drawable GetDrawable(int id)
		{
			Find(id, out var name);
			return new Drawable(name);
		}

		/// <summary>
		/// Reads the dimen from values/dimens.xml: its dp value times the density.
		/// </summary>
		public float GetDimension(int id)
		{
			var dimens = XDocument.Load(Path.Combine(FindFolder(id, out var name), "values", "dimens.xml"));
			var dimen = dimens.Root.Elements("dimen").FirstOrDefault(e => (string)e.Attribute("name") == name)
				?? throw new NotFoundException(name);
			return float.Parse(dimen.Value.Replace("dp", ""), CultureInfo.InvariantCulture) * DisplayMetrics.Density;
		}

		/// <summary>
		/// Gives the path of the drawable's PNG, and throws where the id or its file is missing.
		/// </summary>
		internal string Find(int id, out string name)
		{
			var path = Path.Combine(FindFolder(id, out name), "drawable", name + ".png");
			return File.Exists(path) ? path : throw new NotFoundException(path);
		}

		static string FindFolder(int id, out string name)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
				var field = designer == null ? null : assembly.GetType(designer.FullName).GetNestedTypes()
					.SelectMany(type => type.GetFields()).FirstOrDefault(f => (int)f.GetValue(null) == id);
				if (field != null)
				{
					name = field.Name;
					return Path.Combine(Path.GetDirectoryName(assembly.Location), "Resources");
				}
			}
			throw new NotFoundException($"Resource ID #0x{id:x}");
		}

		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}
	}
}

namespace Android.Util
{
	public class DisplayMetrics
	{
		public float Density { get; set; }
	}
}
