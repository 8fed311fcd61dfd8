// Stand-in for the UnityScript (Boo) runtime: the string joins that converted scripts call.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition (string left, string right)
		{
			return left + right;
		}

		public static string op_Addition (string left, object right)
		{
			return left + right;
		}
	}
}
