/*
 * Creates a message popup on a new GameObject; its callback reports YES through OnComplete and
 * then destroys the object.
 */
using UnityEngine.UI;
using UnityEngine;

public class WP8Message : WP8PopupBase
{
	public static WP8Message Create(string title, string message)
	{
		var gmObj = new GameObject("WP8Message");
		var dialog = gmObj.AddComponent<WP8Message>();
		dialog.title = title;
		dialog.message = message;
		dialog.init();
		return dialog;	
	}
	public void init()
	{
	}
	public void onPopUpCallBack()
	{		
		OnComplete(WP8DialogResult.YES);
		Destroy(this.gameObject);
	}	
}
