/*
 * Declares an empty internal class with no members or behavior.
 */
namespace App
{
	using System.Runtime.Serialization.Json;

	internal class ApiPlaceholder
	{
	}
}
