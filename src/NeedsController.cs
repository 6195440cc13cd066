/*
 * Evaluates need conditions by dispatching each NeedData on its type to the matching static Chek
 * checker. CheckNeeds requires every need in a list to pass and reports the first one that failed.
 * Bonus processing relies on this to filter both whole bonuses and single items.
 */
using System.Collections.Generic;

using engine.datamodel;
using engine.datamodel.needs;

public sealed class NeedsController
{
    #region singleton

    private static NeedsController _instance;

    public NeedsController()
    {
    }

    public static NeedsController Get
    {
        get { return _instance ?? (_instance = new NeedsController()); }
    }

    #endregion singleton

    public bool CheckNeed(NeedData data)
    {
        // A null need counts as met, and any type the switch does not list also passes.
        if (data == null) return true;

        switch (data.type)
        {
            case NeedTypes.NEED_TYPE_LEVEL:
                if (!ChekLevelNeed.Check(data)) return false;
                break;

            case NeedTypes.NEED_TYPE_SKILL:
                if (!ChekSkillNeed.Check(data)) return false;
                break;

            case NeedTypes.NEED_TYPE_ITEM_COLLECTION:
                if (!ChekArtikulsNeed.Check(data)) return false;
                break;

            case NeedTypes.NEED_TYPE_DATA_RANGE:
                if (!ChekDataNeed.Check(data)) return false;
                break;

            case NeedTypes.NEED_TYPE_PAYMENT_USER:
                if (!ChekPaymentUserNeed.Check(data)) return false;
                break;

            case  NeedTypes.NEED_TYPE_DATA_REGISTRATION_RANGE:
                if (!ChekDataRegistrationNeed.Check(data)) return false;
                break;
            
            case NeedTypes.NEED_TYPE_BLOCK_ITEM_COLLECTION:
                if (!ChekBlockArtikulsNeed.Check(data)) return false;
                break;
        }
        return true;
    }

    public bool CheckNeeds(List<NeedData> needs, out NeedData needData)
    {
        // A null or empty list passes, with needData set to null.
        if (needs == null){
            needData = null;
            return true;
        }
        int needsCount = needs.Count;
        for (int i = 0; i < needsCount; i++)
        {
            // On failure, needData is left holding the need that failed, and later needs are not
            // checked.
            needData = needs[i];
            if (!CheckNeed(needData)) return false;
        }
        needData = null;
        return true;
    }
}
