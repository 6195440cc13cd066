/*
 * Provides static translation lookup with a current language taken from a SystemLanguage: Russian
 * becomes ru and everything else becomes en. GetTranslate goes through Get, so the first lookup
 * creates the singleton, which sets the device's system language. A missing or empty term returns
 * the key itself.
 */
using System;
using UnityEngine;

public class LocalizationManager
{
	private static LocalizationManager _instance = null;
	public static LocalizationManager Get
	{
		get{ return _instance ?? (_instance = new LocalizationManager()); }
	}

	
	public static event System.Action OnChangeLanguage;

	public static string CurrentLanguage {get; private set;}

	public LocalizationManager()
	{
			SetLocalizationLanguage(Application.systemLanguage);
	}

	public static string GetTranslate(string key)
	{
		if (Get != null)
		{
			LocalizationData data = LocalizationStorageData.Get.GetObjectByKey(key);
			if(data != null && data.termData.ContainsKey(CurrentLanguage))
			{
				string localizedString = data.termData[CurrentLanguage];
				if(string.IsNullOrEmpty(localizedString))
				{
					return key;
				} else
				{
					return localizedString;
				}
			} else
			{
				return key;
			}
		}
		return key;		
	}

	public static void SetLocalizationLanguage(SystemLanguage needLanguage)
	{
		string lang = string.Empty;
		switch(needLanguage)
		{			
		case SystemLanguage.Russian: 
		{
			lang = "ru";
		}
		break;
		default: 
		{
			lang = "en";
		} 
		break;
		}
		
		// The event fires only on a real change, so picking Spanish while already on English
		// notifies no one.
		if(CurrentLanguage != lang)
		{
			CurrentLanguage = lang;

			if(OnChangeLanguage != null)
			{
				OnChangeLanguage();
			}
		}
		
	}
}
