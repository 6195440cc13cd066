// Stand-in for Photon PUN's PhotonPlayer: a client in the room.
public class PhotonPlayer
{
    public readonly int ID;
    public readonly bool isLocal;

    internal PhotonPlayer(int id, bool local)
    {
        ID = id;
        isLocal = local;
    }
}
