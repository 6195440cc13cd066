/*
 * Creates a rate-us popup on a new GameObject; its cancel handler reports DECLINED through
 * OnComplete and then destroys the object.
 */
using UnityEngine.UI;
using UnityEngine;

public class WP8RateUsPopUp : WP8PopupBase
{
	public static WP8RateUsPopUp Create(string title, string message)
	{
		var gmObj = new GameObject("WP8RateUsPopUp");
		var dialog = gmObj.AddComponent<WP8RateUsPopUp>();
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
		
	}
	public void OnCancelDel()
	{		
		OnComplete(WP8DialogResult.DECLINED);
		Destroy(this.gameObject);
	}
}
