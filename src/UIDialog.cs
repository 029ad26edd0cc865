/*
 * A Unity MonoBehaviour dialog with a header, a message, OK button text and modal and close-button
 * flags. A DialogCallback delegate reports to the caller whether OK was pressed.
 */
using UnityEngine;
using com.dev.iron.elements;
using com.ootii.Messages;

public class UIDialog : MonoBehaviour
{
	public delegate void DialogCallback(bool okPressed);
	
	public string header;
	public string message;
	public string okButtonText;
	public bool modal;
	public bool closeButton;
	public DialogCallback dialogCallback;
	
	private GUI.WindowFunction windowFunction;
	private bool oked;
	private bool closed;
	
	private static Rect _r, _rl, _rb, _rb2;
	
	// Use this for initialization
	void Start ()
	{
	}

	void OnDisable()
	{
	}
	
	void OnGUI()
	{
	}
	
	void DoWindow(int windowId)
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
