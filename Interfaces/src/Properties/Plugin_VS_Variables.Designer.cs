namespace Interfaces.Properties 
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Resources()
		{
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Interfaces.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static string Revision
		{
			get
			{
				return ResourceManager.GetString("Revision", resourceCulture);
			}
		}
	}
}
namespace Interfaces.My.Resources
{
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	internal class Interfaces_es
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal Interfaces_es()
		{
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if ((resourceMan == null))
				{
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Interfaces.Interfaces.es", typeof(Interfaces_es).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static string __0001 {
			get
			{
				return ResourceManager.GetString("_#0001", resourceCulture);
			}
		}
		
		internal static string __0002 {
			get
			{
				return ResourceManager.GetString("_#0002", resourceCulture);
			}
		}
		
		internal static string __0003 {
			get
			{
				return ResourceManager.GetString("_#0003", resourceCulture);
			}
		}
		
		internal static string __0004 {
			get
			{
				return ResourceManager.GetString("_#0004", resourceCulture);
			}
		}
		
		internal static string __0005 {
			get
			{
				return ResourceManager.GetString("_#0005", resourceCulture);
			}
		}
		
		internal static string __0006 {
			get
			{
				return ResourceManager.GetString("_#0006", resourceCulture);
			}
		}
		
		internal static string __0007 {
			get
			{
				return ResourceManager.GetString("_#0007", resourceCulture);
			}
		}
		
		internal static string __0008 {
			get
			{
				return ResourceManager.GetString("_#0008", resourceCulture);
			}
		}
		
		internal static string __0009 {
			get
			{
				return ResourceManager.GetString("_#0009", resourceCulture);
			}
		}

		internal static string __0010 {
			get
			{
				return ResourceManager.GetString("_#0010", resourceCulture);
			}
		}

		internal static string __0011 {
			get
			{
				return ResourceManager.GetString("_#0011", resourceCulture);
			}
		}

		internal static string __0012 {
			get
			{
				return ResourceManager.GetString("_#0012", resourceCulture);
			}
		}

		internal static string __0013 {
			get
			{
				return ResourceManager.GetString("_#0013", resourceCulture);
			}
		}

		internal static string __0014 {
			get
			{
				return ResourceManager.GetString("_#0014", resourceCulture);
			}
		}

		internal static string __0015 {
			get
			{
				return ResourceManager.GetString("_#0015", resourceCulture);
			}
		}

		internal static string __0016 {
			get
			{
				return ResourceManager.GetString("_#0016", resourceCulture);
			}
		}

		internal static string __0017 {
			get
			{
				return ResourceManager.GetString("_#0017", resourceCulture);
			}
		}

		internal static string __0018 {
			get
			{
				return ResourceManager.GetString("_#0018", resourceCulture);
			}
		}

		internal static string __0019 {
			get
			{
				return ResourceManager.GetString("_#0019", resourceCulture);
			}
		}

		internal static string __0020 {
			get
			{
				return ResourceManager.GetString("_#0020", resourceCulture);
			}
		}

		internal static string __0021 {
			get
			{
				return ResourceManager.GetString("_#0021", resourceCulture);
			}
		}

		internal static string __0022 {
			get
			{
				return ResourceManager.GetString("_#0022", resourceCulture);
			}
		}

		internal static string __0023 {
			get
			{
				return ResourceManager.GetString("_#0023", resourceCulture);
			}
		}

		internal static string __0024 {
			get
			{
				return ResourceManager.GetString("_#0024", resourceCulture);
			}
		}

		internal static string __0025 {
			get
			{
				return ResourceManager.GetString("_#0025", resourceCulture);
			}
		}

		internal static string __0026 {
			get
			{
				return ResourceManager.GetString("_#0026", resourceCulture);
			}
		}

		internal static string __0027 {
			get
			{
				return ResourceManager.GetString("_#0027", resourceCulture);
			}
		}

		internal static string __0028 {
			get
			{
				return ResourceManager.GetString("_#0028", resourceCulture);
			}
		}

		internal static string __0029 {
			get
			{
				return ResourceManager.GetString("_#0029", resourceCulture);
			}
		}

		internal static string __0030 {
			get
			{
				return ResourceManager.GetString("_#0030", resourceCulture);
			}
		}

		internal static string __0031 {
			get
			{
				return ResourceManager.GetString("_#0031", resourceCulture);
			}
		}

		internal static string __0032 {
			get
			{
				return ResourceManager.GetString("_#0032", resourceCulture);
			}
		}

		internal static string __0033 {
			get
			{
				return ResourceManager.GetString("_#0033", resourceCulture);
			}
		}

		internal static string __0034 {
			get
			{
				return ResourceManager.GetString("_#0034", resourceCulture);
			}
		}

		internal static string __0035 {
			get
			{
				return ResourceManager.GetString("_#0035", resourceCulture);
			}
		}

		internal static string __0036 {
			get
			{
				return ResourceManager.GetString("_#0036", resourceCulture);
			}
		}

		internal static string __0037 {
			get
			{
				return ResourceManager.GetString("_#0037", resourceCulture);
			}
		}

		internal static string __0038 {
			get
			{
				return ResourceManager.GetString("_#0038", resourceCulture);
			}
		}

		internal static string __0039 {
			get
			{
				return ResourceManager.GetString("_#0039", resourceCulture);
			}
		}
		
		internal static string __0040 {
			get
			{
				return ResourceManager.GetString("_#0040", resourceCulture);
			}
		}
		
		internal static string __0041 {
			get
			{
				return ResourceManager.GetString("_#0041", resourceCulture);
			}
		}
		
		internal static string __0042 {
			get
			{
				return ResourceManager.GetString("_#0042", resourceCulture);
			}
		}
		
		internal static string __0043 {
			get
			{
				return ResourceManager.GetString("_#0043", resourceCulture);
			}
		}
		
		internal static string __0044 {
			get
			{
				return ResourceManager.GetString("_#0044", resourceCulture);
			}
		}
		
		internal static string __0045 {
			get
			{
				return ResourceManager.GetString("_#0045", resourceCulture);
			}
		}
		
		internal static string __0046 {
			get
			{
				return ResourceManager.GetString("_#0046", resourceCulture);
			}
		}
		
		internal static string __0047 {
			get
			{
				return ResourceManager.GetString("_#0047", resourceCulture);
			}
		}
		
		internal static string __0048 {
			get
			{
				return ResourceManager.GetString("_#0048", resourceCulture);
			}
		}
		
		internal static string __0049 {
			get
			{
				return ResourceManager.GetString("_#0049", resourceCulture);
			}
		}

		internal static string __0050 {
			get
			{
				return ResourceManager.GetString("_#0050", resourceCulture);
			}
		}

		internal static string __0051 {
			get
			{
				return ResourceManager.GetString("_#0051", resourceCulture);
			}
		}

		internal static string __0052 {
			get
			{
				return ResourceManager.GetString("_#0052", resourceCulture);
			}
		}

		internal static string __0053 {
			get
			{
				return ResourceManager.GetString("_#0053", resourceCulture);
			}
		}

		internal static string __0054 {
			get
			{
				return ResourceManager.GetString("_#0054", resourceCulture);
			}
		}

		internal static string __0055 {
			get
			{
				return ResourceManager.GetString("_#0055", resourceCulture);
			}
		}

		internal static string __0056 {
			get
			{
				return ResourceManager.GetString("_#0056", resourceCulture);
			}
		}

		internal static string __0057 {
			get
			{
				return ResourceManager.GetString("_#0057", resourceCulture);
			}
		}

		internal static string __0058 {
			get
			{
				return ResourceManager.GetString("_#0058", resourceCulture);
			}
		}

		internal static string __0059 {
			get
			{
				return ResourceManager.GetString("_#0059", resourceCulture);
			}
		}

		internal static string __0060 {
			get
			{
				return ResourceManager.GetString("_#0060", resourceCulture);
			}
		}

		internal static string __0061 {
			get
			{
				return ResourceManager.GetString("_#0061", resourceCulture);
			}
		}

		internal static string __0062 {
			get
			{
				return ResourceManager.GetString("_#0062", resourceCulture);
			}
		}

		internal static string __0063 {
			get
			{
				return ResourceManager.GetString("_#0063", resourceCulture);
			}
		}

		internal static string __0064 {
			get
			{
				return ResourceManager.GetString("_#0064", resourceCulture);
			}
		}

		internal static string __0065 {
			get
			{
				return ResourceManager.GetString("_#0065", resourceCulture);
			}
		}

		internal static string __0066 {
			get
			{
				return ResourceManager.GetString("_#0066", resourceCulture);
			}
		}

		internal static string __0067 {
			get
			{
				return ResourceManager.GetString("_#0067", resourceCulture);
			}
		}

		internal static string __0068 {
			get
			{
				return ResourceManager.GetString("_#0068", resourceCulture);
			}
		}

		internal static string __0069 {
			get
			{
				return ResourceManager.GetString("_#0069", resourceCulture);
			}
		}

		internal static string __0070 {
			get
			{
				return ResourceManager.GetString("_#0070", resourceCulture);
			}
		}

		internal static string __0071 {
			get
			{
				return ResourceManager.GetString("_#0071", resourceCulture);
			}
		}

		internal static string __0072 {
			get
			{
				return ResourceManager.GetString("_#0072", resourceCulture);
			}
		}

		internal static string __0073 {
			get
			{
				return ResourceManager.GetString("_#0073", resourceCulture);
			}
		}

		internal static string __0074 {
			get
			{
				return ResourceManager.GetString("_#0074", resourceCulture);
			}
		}

		internal static string __0075 {
			get
			{
				return ResourceManager.GetString("_#0075", resourceCulture);
			}
		}

		internal static string __0076 {
			get
			{
				return ResourceManager.GetString("_#0076", resourceCulture);
			}
		}

		internal static string __0077 {
			get
			{
				return ResourceManager.GetString("_#0077", resourceCulture);
			}
		}

		internal static string __0078 {
			get
			{
				return ResourceManager.GetString("_#0078", resourceCulture);
			}
		}

		internal static string __0079 {
			get
			{
				return ResourceManager.GetString("_#0079", resourceCulture);
			}
		}

		internal static string __0080 {
			get
			{
				return ResourceManager.GetString("_#0080", resourceCulture);
			}
		}

		internal static string __0081 {
			get
			{
				return ResourceManager.GetString("_#0081", resourceCulture);
			}
		}

		internal static string __0082 {
			get
			{
				return ResourceManager.GetString("_#0082", resourceCulture);
			}
		}

		internal static string __0083 {
			get
			{
				return ResourceManager.GetString("_#0083", resourceCulture);
			}
		}

		internal static string __0084 {
			get
			{
				return ResourceManager.GetString("_#0084", resourceCulture);
			}
		}

		internal static string __0085 {
			get
			{
				return ResourceManager.GetString("_#0085", resourceCulture);
			}
		}

		internal static string __0086 {
			get
			{
				return ResourceManager.GetString("_#0086", resourceCulture);
			}
		}

		internal static string __0087 {
			get
			{
				return ResourceManager.GetString("_#0087", resourceCulture);
			}
		}

		internal static string __0088 {
			get
			{
				return ResourceManager.GetString("_#0088", resourceCulture);
			}
		}

		internal static string __0089 {
			get
			{
				return ResourceManager.GetString("_#0089", resourceCulture);
			}
		}

		internal static string __0090 {
			get
			{
				return ResourceManager.GetString("_#0090", resourceCulture);
			}
		}

		internal static string __0091 {
			get
			{
				return ResourceManager.GetString("_#0091", resourceCulture);
			}
		}

		internal static string __0092 {
			get
			{
				return ResourceManager.GetString("_#0092", resourceCulture);
			}
		}

		internal static string __0093 {
			get
			{
				return ResourceManager.GetString("_#0093", resourceCulture);
			}
		}

		internal static string __0094 {
			get
			{
				return ResourceManager.GetString("_#0094", resourceCulture);
			}
		}

		internal static string __0095 {
			get
			{
				return ResourceManager.GetString("_#0095", resourceCulture);
			}
		}

		internal static string __0096 {
			get
			{
				return ResourceManager.GetString("_#0096", resourceCulture);
			}
		}

		internal static string __0097 {
			get
			{
				return ResourceManager.GetString("_#0097", resourceCulture);
			}
		}

		internal static string __0098 {
			get
			{
				return ResourceManager.GetString("_#0098", resourceCulture);
			}
		}

		internal static string __0099 {
			get
			{
				return ResourceManager.GetString("_#0099", resourceCulture);
			}
		}

		internal static string __0100 {
			get
			{
				return ResourceManager.GetString("_#0100", resourceCulture);
			}
		}

		internal static string __0101 {
			get
			{
				return ResourceManager.GetString("_#0101", resourceCulture);
			}
		}

		internal static string __0102 {
			get
			{
				return ResourceManager.GetString("_#0102", resourceCulture);
			}
		}

		internal static string __0103 {
			get
			{
				return ResourceManager.GetString("_#0103", resourceCulture);
			}
		}

		internal static string __0104 {
			get
			{
				return ResourceManager.GetString("_#0104", resourceCulture);
			}
		}

		internal static string __0105 {
			get
			{
				return ResourceManager.GetString("_#0105", resourceCulture);
			}
		}

		internal static string __0106 {
			get
			{
				return ResourceManager.GetString("_#0106", resourceCulture);
			}
		}

		internal static string __0107 {
			get
			{
				return ResourceManager.GetString("_#0107", resourceCulture);
			}
		}

		internal static string __0108 {
			get
			{
				return ResourceManager.GetString("_#0108", resourceCulture);
			}
		}

		internal static string __0109 {
			get
			{
				return ResourceManager.GetString("_#0109", resourceCulture);
			}
		}

		internal static string __0110 {
			get
			{
				return ResourceManager.GetString("_#0110", resourceCulture);
			}
		}

		internal static string __0111 {
			get
			{
				return ResourceManager.GetString("_#0111", resourceCulture);
			}
		}

		internal static string __0112 {
			get
			{
				return ResourceManager.GetString("_#0112", resourceCulture);
			}
		}

		internal static string __0113 {
			get
			{
				return ResourceManager.GetString("_#0113", resourceCulture);
			}
		}

		internal static string __0114 {
			get
			{
				return ResourceManager.GetString("_#0114", resourceCulture);
			}
		}

		internal static string __0115 {
			get
			{
				return ResourceManager.GetString("_#0115", resourceCulture);
			}
		}

		internal static string __0116 {
			get
			{
				return ResourceManager.GetString("_#0116", resourceCulture);
			}
		}

		internal static string __0117 {
			get
			{
				return ResourceManager.GetString("_#0117", resourceCulture);
			}
		}

		internal static string __0118 {
			get
			{
				return ResourceManager.GetString("_#0118", resourceCulture);
			}
		}

		internal static string __0119 {
			get
			{
				return ResourceManager.GetString("_#0119", resourceCulture);
			}
		}

		internal static string __0120 {
			get
			{
				return ResourceManager.GetString("_#0120", resourceCulture);
			}
		}

		internal static string __0121 {
			get
			{
				return ResourceManager.GetString("_#0121", resourceCulture);
			}
		}

		internal static string __0122 {
			get
			{
				return ResourceManager.GetString("_#0122", resourceCulture);
			}
		}

		internal static string __0123 {
			get
			{
				return ResourceManager.GetString("_#0123", resourceCulture);
			}
		}

		internal static string __0124 {
			get
			{
				return ResourceManager.GetString("_#0124", resourceCulture);
			}
		}

		internal static string __0125 {
			get
			{
				return ResourceManager.GetString("_#0125", resourceCulture);
			}
		}

		internal static string __0126 {
			get
			{
				return ResourceManager.GetString("_#0126", resourceCulture);
			}
		}

		internal static string __0127 {
			get
			{
				return ResourceManager.GetString("_#0127", resourceCulture);
			}
		}

		internal static string __0128 {
			get
			{
				return ResourceManager.GetString("_#0128", resourceCulture);
			}
		}

		internal static string __0129 {
			get
			{
				return ResourceManager.GetString("_#0129", resourceCulture);
			}
		}

		internal static string __0130 {
			get
			{
				return ResourceManager.GetString("_#0130", resourceCulture);
			}
		}

		internal static string __0131 {
			get
			{
				return ResourceManager.GetString("_#0131", resourceCulture);
			}
		}

		internal static string __0132 {
			get
			{
				return ResourceManager.GetString("_#0132", resourceCulture);
			}
		}

		internal static string __0133 {
			get
			{
				return ResourceManager.GetString("_#0133", resourceCulture);
			}
		}

		internal static string __0134 {
			get
			{
				return ResourceManager.GetString("_#0134", resourceCulture);
			}
		}

		internal static string __0135 {
			get
			{
				return ResourceManager.GetString("_#0135", resourceCulture);
			}
		}

		internal static string __0136 {
			get
			{
				return ResourceManager.GetString("_#0136", resourceCulture);
			}
		}

		internal static string __0137 {
			get
			{
				return ResourceManager.GetString("_#0137", resourceCulture);
			}
		}

		internal static string __0138 {
			get
			{
				return ResourceManager.GetString("_#0138", resourceCulture);
			}
		}

		internal static string __0139 {
			get
			{
				return ResourceManager.GetString("_#0139", resourceCulture);
			}
		}

		internal static string __0140 {
			get
			{
				return ResourceManager.GetString("_#0140", resourceCulture);
			}
		}

		internal static string __0141 {
			get
			{
				return ResourceManager.GetString("_#0141", resourceCulture);
			}
		}

		internal static string __0142 {
			get
			{
				return ResourceManager.GetString("_#0142", resourceCulture);
			}
		}

		internal static string __0143 {
			get
			{
				return ResourceManager.GetString("_#0143", resourceCulture);
			}
		}

		internal static string __0144 {
			get
			{
				return ResourceManager.GetString("_#0144", resourceCulture);
			}
		}

		internal static string __0145 {
			get
			{
				return ResourceManager.GetString("_#0145", resourceCulture);
			}
		}

		internal static string __0146 {
			get
			{
				return ResourceManager.GetString("_#0146", resourceCulture);
			}
		}

		internal static string __0147 {
			get
			{
				return ResourceManager.GetString("_#0147", resourceCulture);
			}
		}

		internal static string __0148 {
			get
			{
				return ResourceManager.GetString("_#0148", resourceCulture);
			}
		}

		internal static string __0149 {
			get
			{
				return ResourceManager.GetString("_#0149", resourceCulture);
			}
		}

		internal static string __0150 {
			get
			{
				return ResourceManager.GetString("_#0150", resourceCulture);
			}
		}

		internal static string __0151 {
			get
			{
				return ResourceManager.GetString("_#0151", resourceCulture);
			}
		}

		internal static string __0152 {
			get
			{
				return ResourceManager.GetString("_#0152", resourceCulture);
			}
		}

		internal static string __0153 {
			get
			{
				return ResourceManager.GetString("_#0153", resourceCulture);
			}
		}

		internal static string __0154 {
			get
			{
				return ResourceManager.GetString("_#0154", resourceCulture);
			}
		}

		internal static string __0155 {
			get
			{
				return ResourceManager.GetString("_#0155", resourceCulture);
			}
		}

		internal static string __0156 {
			get
			{
				return ResourceManager.GetString("_#0156", resourceCulture);
			}
		}

		internal static string __0157 {
			get
			{
				return ResourceManager.GetString("_#0157", resourceCulture);
			}
		}

		internal static string __0158 {
			get
			{
				return ResourceManager.GetString("_#0158", resourceCulture);
			}
		}

		internal static string __0159 {
			get
			{
				return ResourceManager.GetString("_#0159", resourceCulture);
			}
		}

		internal static string __0160 {
			get
			{
				return ResourceManager.GetString("_#0160", resourceCulture);
			}
		}

		internal static string __0161 {
			get
			{
				return ResourceManager.GetString("_#0161", resourceCulture);
			}
		}

		internal static string __0162
        {
			get
			{
				return ResourceManager.GetString("_#0162", resourceCulture);
			}
		}

        internal static string __0163
        {
            get
            {
                return ResourceManager.GetString("_#0163", resourceCulture);
            }
        }

        internal static string __0164
        {
            get
            {
                return ResourceManager.GetString("_#0164", resourceCulture);
            }
        }

        internal static string __0165
        {
            get
            {
                return ResourceManager.GetString("_#0165", resourceCulture);
            }
        }

        internal static string __0166
        {
            get
            {
                return ResourceManager.GetString("_#0166", resourceCulture);
            }
        }

        internal static string __0167
        {
            get
            {
                return ResourceManager.GetString("_#0167", resourceCulture);
            }
        }

        internal static string __0168
        {
            get
            {
                return ResourceManager.GetString("_#0168", resourceCulture);
            }
        }

        internal static string __0169
        {
            get
            {
                return ResourceManager.GetString("_#0169", resourceCulture);
            }
        }

        internal static string __0170
        {
            get
            {
                return ResourceManager.GetString("_#0170", resourceCulture);
            }
        }

        internal static string __0171
        {
            get
            {
                return ResourceManager.GetString("_#0171", resourceCulture);
            }
        }

        internal static string __0172
        {
            get
            {
                return ResourceManager.GetString("_#0172", resourceCulture);
            }
        }

        internal static string __0173
        {
            get
            {
                return ResourceManager.GetString("_#0173", resourceCulture);
            }
        }

        internal static string __0174
        {
            get
            {
                return ResourceManager.GetString("_#0174", resourceCulture);
            }
        }

        internal static string __0175
        {
            get
            {
                return ResourceManager.GetString("_#0175", resourceCulture);
            }
        }

        internal static string __0176
        {
            get
            {
                return ResourceManager.GetString("_#0176", resourceCulture);
            }
        }

        internal static string __0177
        {
            get
            {
                return ResourceManager.GetString("_#0177", resourceCulture);
            }
        }

        internal static string __0178
        {
            get
            {
                return ResourceManager.GetString("_#0178", resourceCulture);
            }
        }

        internal static string __0179
        {
            get
            {
                return ResourceManager.GetString("_#0179", resourceCulture);
            }
        }

        internal static string __0180
        {
            get
            {
                return ResourceManager.GetString("_#0180", resourceCulture);
            }
        }

        internal static string __0181
        {
            get
            {
                return ResourceManager.GetString("_#0181", resourceCulture);
            }
        }

        internal static string __0182
        {
            get
            {
                return ResourceManager.GetString("_#0182", resourceCulture);
            }
        }

        internal static string __0183
        {
            get
            {
                return ResourceManager.GetString("_#0183", resourceCulture);
            }
        }

        internal static string __0184
        {
            get
            {
                return ResourceManager.GetString("_#0184", resourceCulture);
            }
        }

        internal static string __0185
        {
            get
            {
                return ResourceManager.GetString("_#0185", resourceCulture);
            }
        }

        internal static string __0186
        {
            get
            {
                return ResourceManager.GetString("_#0186", resourceCulture);
            }
        }

        internal static string __0187
        {
            get
            {
                return ResourceManager.GetString("_#0187", resourceCulture);
            }
        }

        internal static string __0188
        {
            get
            {
                return ResourceManager.GetString("_#0188", resourceCulture);
            }
        }

        internal static string __0189
        {
            get
            {
                return ResourceManager.GetString("_#0189", resourceCulture);
            }
        }

        internal static string __0190
        {
            get
            {
                return ResourceManager.GetString("_#0190", resourceCulture);
            }
        }

        internal static string __0191
        {
            get
            {
                return ResourceManager.GetString("_#0191", resourceCulture);
            }
        }

        internal static string __0192
        {
            get
            {
                return ResourceManager.GetString("_#0192", resourceCulture);
            }
        }

        internal static string __0193
        {
            get
            {
                return ResourceManager.GetString("_#0193", resourceCulture);
            }
        }

        internal static string __0194
        {
            get
            {
                return ResourceManager.GetString("_#0194", resourceCulture);
            }
        }

        internal static string __0195
        {
            get
            {
                return ResourceManager.GetString("_#0195", resourceCulture);
            }
        }

        internal static string __0196
        {
            get
            {
                return ResourceManager.GetString("_#0196", resourceCulture);
            }
        }

        internal static string __0197
        {
            get
            {
                return ResourceManager.GetString("_#0197", resourceCulture);
            }
        }
    }
}
