/*
 * Displays one creature in a fight: name, icon, HP, damage, element sprite and rarity, read from
 * the PixelmonFightData it is given. Clicking opens the creature info window with its fight level,
 * unless a fight animation is playing in the fight window. The cell keeps a reference to the fight
 * record, so the labels show HP and damage as they were at the last SetData or SetFightData call.
 */
using engine.unity;
using UnityEngine;
using TMPro;

public class FightCell : MonoBehaviour
{
    public UILabel pixelMonName;
    public UILabel hp;
    public UILabel damage;
    public UITexture icon;
    public UISprite element;
    public UILabel rarity;

    private PixelmonFightData _pixelmonData;

    public void SetData(PixelmonFightData pmFd)
    {
        _pixelmonData = pmFd;
        InitItem(_pixelmonData.pixelMon);
    }

    public void ChoosePixelMon()
    {
        PixelMonInfo();
    }

    public void PixelMonInfo()
    {
        // Blocked while the fight window's animation plays; with no fight window open, the info
        // window opens.
        if (FightWindow.Get != null && FightWindow.Get.fightAnim.isPlaying)
        {
            return;
        }
        PokemonInfoWindow.Show(new PokemonInfoWindowParams
        {
            id = _pixelmonData.pixelMon.id,
            canUpgrade = false,
            levelData = _pixelmonData.level
        });
    }

    /// <summary>
    /// Swaps the creature in the current record and reloads HP and damage from the user's current
    /// level for it.
    /// </summary>
    private void SetFightData(PixelMonData pmFd)
    {
        if (_pixelmonData != null)
        {
            _pixelmonData.pixelMon = pmFd;
            PixelmonLevelData level = UserPixelmonController.Get.GetCurrentLevelPixelmon(_pixelmonData.pixelMon.id);
            _pixelmonData.HP = level.hp;
            _pixelmonData.damage = level.damage;
        }
        InitItem(_pixelmonData.pixelMon);
    }

    private void InitItem(PixelMonData monData)
    {
        pixelMonName.text = LocalizationManager.GetTranslate(monData.title);
        icon.mainTexture = Resources.Load(monData.iconName) as Texture;
        hp.text = _pixelmonData.HP.ToString();
        damage.text = _pixelmonData.damage.ToString();
        element.spriteName = ArtikulController.Get.GetPixelmonElementTypeByID(monData.id).ToString();
        this.rarity.text = LocalizationManager.GetTranslate(string.Format("rarity_type_{0}", monData.rarityType));

        Color rarityColor = DeckItem.RarityCommon;
        // Reactivated each time, because common rarity hides the label and the same cell can be
        // refilled with another creature.
        this.rarity.gameObject.SetActive(true);
        switch (monData.rarityType)
        {
            case RarityType.COMMON:
                rarityColor = DeckItem.RarityCommon;
                this.rarity.gameObject.SetActive(false);
                break;
            case RarityType.RARE:
                rarityColor = DeckItem.RarityRare;
                break;
            case RarityType.EPIC:
                rarityColor = DeckItem.RarityEpic;
                break;
        }
        rarity.GetComponentInChildren<UISprite>(true).color = rarityColor;
    }
}
