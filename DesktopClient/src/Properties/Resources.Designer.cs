using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace DesktopClient.Properties
{
	/// <summary>
	/// Strongly typed access to Resources.resx (manifest name DesktopClient.Properties.Resources).
	/// </summary>
	[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					Resources.resourceMan = new ResourceManager("DesktopClient.Properties.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return Resources.resourceCulture; }
			set { Resources.resourceCulture = value; }
		}

		internal static Bitmap caution
		{
			get { return (Bitmap)Resources.ResourceManager.GetObject("caution", Resources.resourceCulture); }
		}

		internal static Bitmap running
		{
			get { return (Bitmap)Resources.ResourceManager.GetObject("running", Resources.resourceCulture); }
		}

		internal static Bitmap stopped
		{
			get { return (Bitmap)Resources.ResourceManager.GetObject("stopped", Resources.resourceCulture); }
		}

		/// <summary>The whole number of bytes fills {0}.</summary>
		internal static string str_format_bytes
		{
			get { return Resources.ResourceManager.GetString("str_format_bytes", Resources.resourceCulture); }
		}

		internal static string str_format_kb
		{
			get { return Resources.ResourceManager.GetString("str_format_kb", Resources.resourceCulture); }
		}

		internal static string str_format_mb
		{
			get { return Resources.ResourceManager.GetString("str_format_mb", Resources.resourceCulture); }
		}

		internal static string str_format_gb
		{
			get { return Resources.ResourceManager.GetString("str_format_gb", Resources.resourceCulture); }
		}

		internal static string str_format_tb
		{
			get { return Resources.ResourceManager.GetString("str_format_tb", Resources.resourceCulture); }
		}
	}
}
