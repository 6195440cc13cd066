// Stand-in for Photon PUN's PhotonHandler: the hidden object that delivers network messages each frame.
internal class PhotonHandler : UnityEngine.MonoBehaviour
{
    private void Update()
    {
        PhotonNetwork.DispatchIncoming();
    }
}
