// Stand-in for Photon PUN's Photon.MonoBehaviour: a MonoBehaviour that knows its PhotonView.
namespace Photon
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
    }
}
