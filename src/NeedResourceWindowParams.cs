/*
 * Carries what a need-resource window reports: mons, essentials or both, with the needed mon id,
 * the amount and the essentials count, set through properties after parameterless construction.
 */
using UnityEngine;
using engine.unity;

public class NeedResourceWindowParams : WindowShowParameters
{
    public enum NeedResourceType
    {
        NEED_MONS,
        NEED_ESSENTIALS,
        NEED_MONS_ESSENTIALS
    }

    public NeedResourceWindowParams()
    {

    }

    public NeedResourceType type { get; set; }
    
    public int needMonId { get; set; }

    public int needMonAmount { get; set; }

    public int needEssentials { get; set; }
}
