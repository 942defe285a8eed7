using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;

namespace DNSTools.Tests {
	public class InterfaceLayoutTests {
		static string[] Methods(Type type) {
			return type.GetMethods().Select(m => m.Name + "(" + string.Join(", ", m.GetParameters().Select(p => p.ParameterType.Name)) + ")").ToArray();
		}

		// A COM interface's vtable begins with its base's: each one here must start with the methods of the one it extends
		// (or, for ObsoleteW, of its ANSI twin), and marshal its strings as its A or W name says.
		[Theory]
		[InlineData(typeof(IDgnEngineControlObsolete2A), typeof(IDgnEngineControlObsoleteA), UnmanagedType.LPStr)]
		[InlineData(typeof(IDgnEngineControlA), typeof(IDgnEngineControlObsolete2A), UnmanagedType.LPStr)]
		[InlineData(typeof(IDgnEngineControlObsolete2W), typeof(IDgnEngineControlObsoleteW), UnmanagedType.LPWStr)]
		[InlineData(typeof(IDgnEngineControlObsoleteW), typeof(IDgnEngineControlObsoleteA), UnmanagedType.LPWStr)]
		public void InterfaceBeginsWithItsBaseAndMarshalsItsStrings(Type type, Type baseType, UnmanagedType strings) {
			string[] baseMethods = Methods(baseType);
			Assert.Equal(baseMethods, Methods(type).Take(baseMethods.Length));
			// Out and ref strings count as well, through their element type.
			var stringParameters = type.GetMethods().SelectMany(m => m.GetParameters()).Where(p => (p.ParameterType.GetElementType() ?? p.ParameterType) == typeof(string)).ToArray();
			// This keeps the marshalling check below from passing on an empty set.
			Assert.NotEmpty(stringParameters);
			// A parameter without MarshalAs gives null and fails.
			Assert.All(stringParameters, p => Assert.Equal(strings, p.GetCustomAttribute<MarshalAsAttribute>()?.Value));
		}
	}
}
