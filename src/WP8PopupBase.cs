/*
 * Shared fields for the popups: title, message and a completion callback.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

public class WP8PopupBase : MonoBehaviour
{	
	public string title;
	public string message;	
	/// <summary>
	/// Starts as an empty delegate so popups can invoke it with no subscriber; assigning null would
	/// make that call throw.
	/// </summary>
	public Action<WP8DialogResult> OnComplete = delegate { };
}
