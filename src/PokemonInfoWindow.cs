using engine.unity;

/// <summary>
/// Creature info, opened from a fight cell over the fight window: the creature's name, element and
/// rarity, and the HP and damage of the level given.
/// </summary>
public class PokemonInfoWindow : BaseGameWindow
{
    public UILabel PokemonName;
    public UILabel Health;
    public UILabel Damage;
    public UISprite Element;
    public UILabel rarity;

    static PokemonInfoWindow _instance = null;

    public static void Show(PokemonInfoWindowParams showParams)
    {
        // Ignored while a window exists; OnHide clears it.
        if (_instance != null)
        {
            return;
        }

        _instance = Load("PokemonInfoWindow") as PokemonInfoWindow;
        _instance.Params.needFader = true;
        _instance.Params.allowTouchOutside = true;
        _instance.Params.queueType = WindowQueue.Type.Top;
        _instance.InternalShow(showParams);
    }

    public override void OnShow()
    {
        base.OnShow();

        PokemonInfoWindowParams showParams = ShowParams as PokemonInfoWindowParams;
        PixelMonData pixelMonData = ArtikulController.Get.GetPixelMonDataByArtikulId(showParams.id);
        PokemonName.text = LocalizationManager.GetTranslate(pixelMonData.title);
        Element.spriteName = ArtikulController.Get.GetPixelmonElementTypeByID(pixelMonData.id).ToString();
        rarity.text = LocalizationManager.GetTranslate(string.Format("rarity_type_{0}", pixelMonData.rarityType));
        Health.text = showParams.levelData.hp.ToString();
        Damage.text = showParams.levelData.damage.ToString();
    }

    public override void OnHide()
    {
        _instance = null;

        base.OnHide();
    }
}
