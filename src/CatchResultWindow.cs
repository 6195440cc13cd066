/*
 * Shows the result of catching a creature. When the show parameters carry a nonzero creature id,
 * it fills in the name, icon, current-level health and damage, element sprite, translated rarity
 * with its color, and the essential reward. Only one instance exists at a time: the static
 * _instance is set in OnShow and cleared in OnHide, and Show does nothing while it is set.
 * Completing closes the window and shows the map screen.
 */
using engine.unity;
using TMPro;
using UnityEngine;

[GameWindowParams(BaseGameWindowType.CatchResultWindow)]
public class CatchResultWindow : BaseGameWindow
{
    /// <summary>
    /// новый пиксель моб получен
    /// </summary>
    public UILabel PokemonName;
    public UITexture PokemonIcon;
    public UILabel Health;
    public UILabel Damage;
    public UISprite Element;
    public UILabel rarity;
    public UILabel essentialCount;

    /// <summary>
    /// Set only between OnShow and OnHide, so Get returns null when the window is not open.
    /// </summary>
    private static CatchResultWindow _instance = null;

    public static CatchResultWindow Get
    {
        get { return _instance; }
    }

    public static bool IsShowWindow
    {
        get { return _instance != null && _instance.IsShow; }
    }

    public static void Show(CatchResultWindowParameters prms = null)
    {
        if (_instance != null)
        {
            return;
        }

        // Opened with a fader, with touches outside ignored, and queued as a new window.
        CatchResultWindow window = Load("CatchResultWindow") as CatchResultWindow;

        window.Params.needFader = true;
        window.Params.allowTouchOutside = false;
        window.Params.queueType = WindowQueue.Type.New;

        window.InternalShow(prms);
    }

    public static void HideWindow()
    {
        if (!IsShowWindow)
        {
            return;
        }

        _instance.Hide();
    }

    public override void OnShow()
    {
        base.OnShow();

        _instance = this;

        CatchResultWindowParameters showParams = null;
        if (ShowParams != null)
        {
            showParams = ShowParams as CatchResultWindowParameters;
        }
		
		// With no parameters or an id of 0, the fields keep their prefab values and only the sound
		// plays.
		if(showParams != null && showParams.PokemonId != 0)
        {
            essentialCount.text = string.Format("+{0}", showParams.essentialCount);
            PixelMonData pixelMonData = ArtikulController.Get.GetPixelMonDataByArtikulId(showParams.PokemonId);
            PokemonName.text = LocalizationManager.GetTranslate(pixelMonData.title);
            PokemonIcon.mainTexture = Resources.Load(pixelMonData.iconName) as Texture;
            // The stats shown are those of the user's current level of this creature, not a base
            // level.
            PixelmonLevelData levelData = UserPixelmonController.Get.GetCurrentLevelPixelmon(pixelMonData.id);
            Health.text = levelData.hp.ToString();
            Damage.text = levelData.damage.ToString();
            Element.spriteName = ArtikulController.Get.GetPixelmonElementTypeByID(pixelMonData.id).ToString();

            this.rarity.text = LocalizationManager.GetTranslate(string.Format("rarity_type_{0}", pixelMonData.rarityType));
            // Rarity types other than the three listed keep the common color.
            Color rarityColor = DeckItem.RarityCommon;
            switch (pixelMonData.rarityType)
            {
                case RarityType.COMMON:
                    rarityColor = DeckItem.RarityCommon;
                    break;
                case RarityType.RARE:
                    rarityColor = DeckItem.RarityRare;
                    break;
                case RarityType.EPIC:
                    rarityColor = DeckItem.RarityEpic;
                    break;
            }
            this.rarity.color = rarityColor;
        }

        SoundsController.Play(AudioEvent.POKEMON_RESULT_WINDOW);
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
		
        // The annotation is shown only when the user's caught count is exactly 1, that is, after
        // the first catch.
        if(UserController.Get.CurrentUser.stats.pokemonsCaught == 1)
        {
            AnnotationsController.Show(AnnotationType.POKEMON_20PERCENT);
        }
    }

    public void OnCompleteClick()
    {
        Hide();
        MapScreen.Get.Show();
    }

    /// <summary>
    /// Opens an info message only; this window stays open.
    /// </summary>
    public void OnEssentialClick()
    {
        MessageWindow.Show(new MessageWindowParams(LocalizationManager.GetTranslate("window.info.essential.text"), LocalizationManager.GetTranslate("window.info.essential.title"), string.Empty, null,
            "OK", null, "CANCEL", MessageWindowParams.MessageWndType.MESSAGE_ONLY_TYPE));
    }
}
