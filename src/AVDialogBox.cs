using UnityEngine;

public class AVDialogBox : MonoBehaviour
{
	private YesNoDialogFunction m_YesNoFunction;


	public static void showConfirmBox(string title, string message)
	{
		AVMsgBox.Show(title, message);
	}

	/// <summary>
	/// Creates the yes no box. NOTE: no longer creates an actual box
	/// </summary>
	/// <param name="title">Title.</param>
	/// <param name="msg">Message.</param>
	/// <param name="func">Function.</param>
	/// 
	public static void CreateYesNoBox(string title, string msg, YesNoDialogFunction func)
	{
		return;
    }

	/// <summary>
	/// Only the exact string "true" means yes, and anything else counts as no. The dialog object is
	/// destroyed after the callback either way.
	/// </summary>
	public void YesNoCallback(string msg)
	{
		if (msg == "true")
		{
			m_YesNoFunction(true);
			Object.Destroy(gameObject);
		}
		else
		{
			m_YesNoFunction(false);
			Object.Destroy(gameObject);
		}
	}

}
