/*
 * Keeps per-player fight results keyed by Photon id.
 */
using System.Collections.Generic;

using engine.utils;

public sealed class StructureStatistics
{
    public int PhotonId { get; set; }

    public float TimeFinish { get; set; }

}

public sealed class StatisticsFight
{
    #region VARIABLES

    private Dictionary<int, StructureStatistics> _statistics = new Dictionary<int, StructureStatistics>();

    /// <summary>
    /// Reading an unknown id creates and stores a new entry with that id. So the getter never
    /// returns null, and each such read grows the dictionary.
    /// </summary>
    public StructureStatistics this[int photonId] 
    {
        get 
        {
            StructureStatistics data = null;

            if (!_statistics.TryGetValue(photonId, out data))
            {
                data = new StructureStatistics(){ PhotonId = photonId };
            
                _statistics.Add(photonId, data);
            }

            return data;
        }
    }

    #endregion
}
