/*
 * Keeps the sibling UILabel showing the translation of localizeKey, refreshing it at Start and on
 * each language change until the object is destroyed.
 */
using UnityEngine;

public class LocalizationLabel : MonoBehaviour {
	
	public string localizeKey;

	private UILabel _label;

	// Use this for initialization
	void Start () {
		_label = gameObject.GetComponent<UILabel>();
		UpdateText();
		LocalizationManager.OnChangeLanguage += UpdateText;
	}

	void OnDestroy()
	{
		LocalizationManager.OnChangeLanguage -= UpdateText;
	}

    void UpdateText()
    {
        if (_label != null)
        {
            _label.text = LocalizationManager.GetTranslate(localizeKey);
        }
    }

}
