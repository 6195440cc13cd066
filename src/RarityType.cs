// Rarity of a creature, lowest first.
public enum RarityType
{
    COMMON,
    RARE,
    EPIC,
    LEGENDARY,
}
