/*
 * Shows one reward: an icon loaded from Resources under the icon folder, and a count prefixed with
 * a plus sign.
 */
using TMPro;
using UnityEngine;

public class RewardContainer : MonoBehaviour
{
    public UITexture Icon;
    public UILabel Count;

    public void SetMoney(MoneyType moneyType, int count)
    {
        // Essential money uses its own icon; every other money type uses the coin icon.
        string path = System.IO.Path.Combine(ImageDefinitions.PathToIcons, moneyType == MoneyType.ESSENTIAL ? "icon_essential" : "icon coins");
        SetTexture(path, count);
    }

    public void SetArtikul(ArtikulData data, int count)
    {
        SetTexture(System.IO.Path.Combine(ImageDefinitions.PathToIcons, data.imagePath), count);
    }

    public void SetCupes(int count)
    {
        SetTexture(System.IO.Path.Combine(ImageDefinitions.PathToIcons, "icon_cup"), count);
    }

    private void SetTexture(string name, int count)
    {
        Icon.mainTexture = Resources.Load(name) as Texture;
        // A count of 3 shows as +3.
        Count.text = string.Format("+{0}", count.ToString());
    }
}
