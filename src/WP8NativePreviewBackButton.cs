/*
 * Persistent overlay that remembers the scene active when it awoke. In any other scene, it draws a
 * Back button that reloads that scene.
 */
using System;
using UnityEngine.SceneManagement;
using UnityEngine;

public class WP8NativePreviewBackButton : WPNFeaturePreview {
	
	public static WP8NativePreviewBackButton Create()
	{
		return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();		
	}		

	private string initalSceneName  = "scene";

	private void Awake()
	{					
		DontDestroyOnLoad(gameObject);
		initalSceneName = SceneManager.GetActiveScene().name;
	}

	private void OnGUI()
	{
		float btn_width  = 120f;
		// With the fixed 120 width, x = Screen.width - 144, y = 24 and height 48; on a 1080-wide
		// screen the button spans x 936 to 1056.
		float x_pos		 = Screen.width  - btn_width*1.2f;
		float y_pos		 = btn_width*0.2f;
		
		//if current scene is not initial, allow Back navigation
		if(!SceneManager.GetActiveScene().name.Equals(initalSceneName))
		{
			var c = GUI.color;
			GUI.color = Color.green;
			if(GUI.Button(new Rect(x_pos, y_pos, btn_width, btn_width* 0.4f), "Back"))
			{
				SceneManager.LoadScene(this.initalSceneName);					
			}
			// Restores the previous color so GUI drawn afterwards is not tinted green.
			GUI.color = c;
		}	
	}
	
}
