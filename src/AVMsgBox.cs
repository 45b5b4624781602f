using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's message box: a title, a message and an OK button that closes it.
/// </summary>
public class AVMsgBox : MonoBehaviour
{
	public static float timer;
	public static bool IsInGame;
	static AVMsgBox m_Instance;

	public GameObject m_Box;
	public Text m_Title;
	public Text m_Message;
	public Button m_OkButton;

	void Awake()
	{
		m_Instance = this;
		m_OkButton.onClick.AddListener(() => m_Box.SetActive(false));
	}

	public static void Show(string title, string message)
	{
		Show(title, message, AVMsgBoxType.OK);
	}

	// Every caller asks for an OK box, so the type changes nothing.
	public static void Show(string title, string message, AVMsgBoxType type)
	{
		m_Instance.m_Title.text = title;
		m_Instance.m_Message.text = message;
		m_Instance.m_Box.SetActive(true);
	}

	public static bool IsShowingDialog()
	{
		return m_Instance.m_Box.activeSelf;
	}
}
