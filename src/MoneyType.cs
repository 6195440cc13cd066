// Currencies of the user.
public enum MoneyType
{
    CONFECTION,
    ESSENTIAL,
    GEM,
    GOLD,
    TOY,
}
