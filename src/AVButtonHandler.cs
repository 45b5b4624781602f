using UnityEngine;

public abstract class AVButtonHandler : MonoBehaviour {

    //  For buttons that are interactable on only one do not need to implement MouseDown  

	public virtual void MouseDown(string buttonName)
	{
        
	}
	/// <summary>
	/// Subclasses must handle release, while MouseDown is optional and does nothing by default.
	/// </summary>
	public abstract void MouseUp(string buttonName);
}
