// Kind of a static item (ArtikulData.artikulType).
public enum ArtikulType
{
    CUBE,
    GYM,
    WEAPON,
    PIXELMON,
    LURE,
    INSTRUMENT,
}
