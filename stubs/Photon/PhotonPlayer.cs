// Stand-in for Photon PUN's PhotonPlayer: a client in the room.
public class PhotonPlayer
{
    public readonly int ID;

    internal PhotonPlayer(int id)
    {
        ID = id;
    }
}
