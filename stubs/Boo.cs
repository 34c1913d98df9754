// Stand-in for the Boo runtime (Boo.Lang), which NuGet does not serve: the two members that the
// project settings call.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable
	{
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>Boo's "+" on a string: concatenates as strings.</summary>
		public static object op_Addition(object lhs, string rhs)
		{
			return lhs + rhs;
		}
	}
}
