// Stand-in for the Boo runtime (Boo.Lang), which NuGet does not serve: the Hash that the project
// settings hold.
namespace Boo.Lang
{
	public class Hash : System.Collections.Hashtable
	{
	}
}
