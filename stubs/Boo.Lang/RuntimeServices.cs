// Stand-in for the Boo runtime that UnityScript compiles against: only the operator the scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's + on text: the text of a followed by the text of b.</summary>
		public static string op_Addition(object a, object b) => string.Concat(a, b);
	}
}
