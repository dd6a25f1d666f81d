/*
 * An empty class with only a parameterless constructor and no members.
 */
namespace BloggerApp.Core
{
	public class MyClass
	{
		public MyClass ()
		{
		}
	}
}
