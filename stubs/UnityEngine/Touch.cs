// Stand-in for the engine's touch record: the scripts only pass it along.
namespace UnityEngine
{
	public struct Touch
	{
	}
}
