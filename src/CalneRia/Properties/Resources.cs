using System.Resources;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.ComponentModel;
using System.IO;
using System.Globalization;

namespace CalneRia.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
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
				return null;
			}
		}
		

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return null;
			}
			set
			{
				
			}
		}
		
		internal static UnmanagedMemoryStream 金额_一
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_七
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_万
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_三
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_九
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_二
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_五
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_亿
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_元
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_八
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_六
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_分
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_十
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_千
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_四
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_百
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_角
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 金额_零
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 问候_找零
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 问候_收款
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 问候_欢迎光临
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 问候_请付
		{
			get
			{
				return null;
			}
		}
		
		internal static UnmanagedMemoryStream 问候_谢谢光临
		{
			get
			{
				return null;
			}
		}
    }
}
