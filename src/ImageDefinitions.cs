/// <summary>
/// Resources folders of images.
/// </summary>
public static class ImageDefinitions
{
    public const string PathToIcons = "Textures/Icons";
    public const string PathToBank = "Textures/Bank";
}
