using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Deck screen UI: the user's creatures as cards, marked while in the saved deck; a tap on a card
/// puts its creature into the saved deck or takes it out.
/// </summary>
public class UIDeck : MonoBehaviour
{
	public UITable table;
	public DeckItem template;

	private List<PixelMonData> _pixelMons;
	private List<DeckItem> _items = new List<DeckItem>();

	void Awake() {
		NGUITools.SetActive(template.gameObject, false);
		_pixelMons = UserPixelmonController.Get.GetUserPixelMons();

		for(int i = 0; i < _pixelMons.Count; i++) {
			GameObject go = NGUITools.AddChild(table.gameObject, template.gameObject);
			// Zero-padded names keep the table's order, as in ChoosePixelmonWindow.
			go.name = string.Format("{0:000}", i);
			_items.Add(go.GetComponent<DeckItem>());
			NGUITools.SetActive(go, true);
		}

		UpdateItems(null);
		table.Reposition();

		UserController.Subscribe(UserController.EventType.USER_PIXELMONS_DECK_CHANGED, UpdateItems);
	}

	void OnDestroy() {
		UserController.Unsubscribe(UserController.EventType.USER_PIXELMONS_DECK_CHANGED, UpdateItems);
	}

	private void UpdateItems(UserController.EventData eventData) {
		List<PixelMonData> deck = UserController.Get.GetSavedPixelmonDeck();
		for(int i = 0; i < _items.Count; i++) {
			_items[i].SetData(_pixelMons[i], OnItemClick, deck.Contains(_pixelMons[i]));
		}
	}

	private void OnItemClick(PixelMonData pixelMon) {
		List<PixelMonData> deck = UserController.Get.GetSavedPixelmonDeck();
		if(!deck.Remove(pixelMon)) {
			deck.Add(pixelMon);
		}
		UserController.Get.SavePixelmonDeck(deck.ConvertAll(p => p.id), true);
	}

	public void OnBack() {
		MapScreen.Get.Show();
	}
}
