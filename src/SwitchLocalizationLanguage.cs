/*
 * On click, switches the game language to switchLang.
 */
using UnityEngine;

public class SwitchLocalizationLanguage : MonoBehaviour {

	public SystemLanguage switchLang;

	void OnClick()
	{
		LocalizationManager.SetLocalizationLanguage(switchLang);
	}
}
