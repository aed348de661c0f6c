/*
 * Empty internal class with no members, so it carries no data.
 */
namespace VallaVik.Model
{
	class FeesModel
	{
	}
}
