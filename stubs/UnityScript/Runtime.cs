// Stand-in for UnityScript's runtime (Boo.Lang.dll, UnityScript.Lang.dll), which FireButton calls.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) { return ((IEnumerable)obj).GetEnumerator(); }

		// Writes a changed value type back into a collection being enumerated; the items here are objects, already changed.
		public static void Update(IEnumerator e, object value) { }
	}

	public class Array : ArrayList { }
}
