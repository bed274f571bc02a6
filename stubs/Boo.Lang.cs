// Stand-in for Boo.Lang's runtime, which UnityScript converted to C# calls for string concatenation.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string left, string right) => left + right;
	}
}
