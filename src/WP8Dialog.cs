/*
 * Creates a two-button dialog on a new GameObject. OK reports YES and cancel reports NO through
 * OnComplete, and then the object is destroyed.
 */
using UnityEngine.UI;
using UnityEngine;

public class WP8Dialog : WP8PopupBase
{
	public static WP8Dialog Create(string title, string message)
	{
		var gmObj = new GameObject("WP8Dialog");
		var dialog = gmObj.AddComponent<WP8Dialog>();
		dialog.title = title;
		dialog.message = message;	
		dialog.init();
		return dialog;		
	}
	public void init()
	{		
	}
	public void OnOkDel()
	{		
		OnComplete(WP8DialogResult.YES);
		Destroy(this.gameObject);
	}
	public void OnCancelDel()
	{		
		OnComplete(WP8DialogResult.NO);
		Destroy(this.gameObject);
	}
}
