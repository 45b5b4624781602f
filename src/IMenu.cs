using UnityEngine;

/// <summary>
/// Base of the menus that NMenuManager stacks. The offsets are in the canvas's units and move a
/// panel a whole screen off to one side, where a slide starts or ends.
/// </summary>
public class IMenu : MonoBehaviour
{
	protected const float TWEEN_POSITION_TIME = 0.4f;

	protected static readonly Vector3 RightOffset = new Vector3(1080f, 0f, 0f);
	protected static readonly Vector3 LeftOffset = new Vector3(-1080f, 0f, 0f);
	protected static readonly Vector3 DownOffset = new Vector3(0f, -1920f, 0f);

	public virtual void Show()
	{
		gameObject.SetActive(true);
	}

	public virtual void GemClick()
	{
		NMenuManager.Manager.DisplayPurchaseMenu(name);
	}

	public virtual void CloseClick()
	{
		NMenuManager.Manager.PopMenu();
	}
}
