// A creature's element; its name is also the element's sprite name.
public enum ElementType
{
    FIRE,
    WATER,
    EARTH,
}
