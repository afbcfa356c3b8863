/// <summary>
/// Declares no fields or methods, only an empty parameterless constructor.
/// </summary>
internal class LPResFinder
{
	// Constructors

	public LPResFinder()
	{
	}
}
