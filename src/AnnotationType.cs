/// <summary>
/// Ids of tutorial annotations for AnnotationsController.Show. Int constants, because other callers
/// pass the ids as plain numbers: 0 the first map, 1 the first catch, 3 the first trainer fight.
/// </summary>
public static class AnnotationType
{
    /// <summary>
    /// After the first creature caught.
    /// </summary>
    public const int POKEMON_20PERCENT = 2;
}
