/// <summary>
/// Nests a JumpType enum that declares no values.
/// </summary>
public static class CoinCurveGenerator
{
	public enum JumpType
	{
	}
}
