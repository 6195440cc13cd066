/*
 * Nickname form. The input starts as Player, and every change is checked for emptiness and
 * forbidden characters. The error label doubles as the validity flag: it enables the OK button and
 * gates creating the user and showing the map.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using engine.unity;

public class UIPers:MonoBehaviour {

	public UIInput input;
	public UILabel error;
	public UIButton okBtn;
	
	public static readonly HashSet<char> InvalidSymbols = new HashSet<char> { '\'', ';', '\\', '|', '/', '\"', '№', '\"', ' '};
		
	private void Awake() {
		Init();
	}
	
	private void Init() {
		input.value = "Player";
		SetError(string.Empty);
	}

	public void OnChangeInput() {
		if(input.value.Length == 0) {
			SetError(LocalizationManager.GetTranslate("window.pers.error.nick_empty"));
		}
		else {
			char[] symbols = input.value.ToCharArray();
			// Stops at the first forbidden character; for example, a name with a space gets the
			// symbols error.
			foreach(char symbol in symbols) {
				if(InvalidSymbols.Contains(symbol)) {
					SetError(LocalizationManager.GetTranslate("window.pers.error.symbols"));
					return;
				}
			}
			SetError(string.Empty);
		}
	}
	
	private void SetError(string text) {
		error.text = text;
		okBtn.isEnabled = text.Equals(string.Empty);
	}
	
	public void OnCreateButtonClick() {
		if(error.text.Equals(string.Empty)) {
			UserController.Get.InitUserData(input.value);
			MapScreen.Get.Show();
		}
	}
}
