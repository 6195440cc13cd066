/*
 * Store of leagues whose maxLeague scans them for the top league number.
 */
using System.Linq;

// Leagues by league number.
public class LeagueStorageData : engine.data.StorageData<int, LeagueData>
{
    static LeagueStorageData _instance;
    public static LeagueStorageData Get { get { return _instance ?? (_instance = new LeagueStorageData()); } }

    /// <summary>
    /// Scans every league on each read; Max throws InvalidOperationException when no leagues are
    /// loaded.
    /// </summary>
    public int maxLeague { get { return Data.Values.Max(l => l.leagueNumber); } }
}
