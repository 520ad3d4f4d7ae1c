// Stand-in for the UnityScript and Boo runtime libraries that the converted scripts name.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityBuiltins
	{
		public static float parseFloat(int value) { return value; }
	}

	public static class UnityRuntimeServices
	{
		public static IEnumerator EmptyEnumerator { get { return new object[0].GetEnumerator(); } }
	}
}

// The scripts only name these namespaces in using lines; a namespace exists only while it holds a type.
namespace Boo.Lang { public static class Builtins {} }
namespace Boo.Lang.Runtime { public static class RuntimeServices {} }
