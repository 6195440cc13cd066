// Stand-in for Photon PUN's PhotonView: the network identity of a GameObject; RPCs run on the local views.
public class PhotonView : Photon.MonoBehaviour
{
    public int viewID { get; set; }

    /// <summary> Player id of the owner; 0 for a scene object, which belongs to the master client. </summary>
    public int ownerId;

    public bool isMine
    {
        get { return ownerId == PhotonNetwork.player.ID || (ownerId == 0 && PhotonNetwork.isMasterClient); }
    }

    public void RPC(string methodName, PhotonTargets target, params object[] parameters)
    {
        // The only client is the master client, so All and MasterClient both run here.
        PhotonNetwork.RPC(this, methodName, parameters);
    }

    public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
    {
        // The only player is the local one.
        PhotonNetwork.RPC(this, methodName, parameters);
    }
}
