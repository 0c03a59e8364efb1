/*
 * Declares a public class in the util namespace that has no fields or methods.
 */
namespace mivanor.jalrevo.implement.util
{
	public class DALIAddressing
	{
	}
}
