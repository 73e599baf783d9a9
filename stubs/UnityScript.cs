// Stand-in for Unity's UnityScript runtime (UnityScript.Lang): the helpers that compiled
// UnityScript calls to walk a Transform's children.
using System.Collections;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) { return ((IEnumerable)obj).GetEnumerator(); }

		/// <summary>Writes a changed value-type element back; the children walked here are references, so nothing is to do.</summary>
		public static void Update(IEnumerator e, object value) { }
	}
}
