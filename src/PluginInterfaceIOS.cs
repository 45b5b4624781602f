/// <summary>
/// iOS counterpart of PluginInterface; it overrides nothing and adds no members.
/// </summary>
public class PluginInterfaceIOS : PluginInterface
{
	public PluginInterfaceIOS()
	{
	}
}
