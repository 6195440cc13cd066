using UnityEngine;

/// <summary>
/// The Init scene's start object: starts the application each time the scene loads.
/// </summary>
public class AppStart : MonoBehaviour
{
    void Awake()
    {
        AppController.Get.Init();
    }
}
