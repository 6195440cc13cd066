using UnityEngine;

namespace engine.unity
{
    /// <summary>
    /// Window on the UI root: Load instantiates its prefab, InternalShow hands it to
    /// WindowController, which calls OnShow when it shows and OnHide when it hides; a hidden
    /// window is destroyed.
    /// </summary>
    public class BaseWindow : MonoBehaviour
    {
        const string PrefabFolder = "UI/Windows/";

        public bool IsShow { get; internal set; }

        public WindowParams Params { get; private set; } = new WindowParams();

        public WindowShowParameters ShowParams { get; private set; }

        public static BaseWindow Load(string name)
        {
            GameObject prefab = Resources.Load<GameObject>(PrefabFolder + name);
            BaseWindow window = NGUITools.AddChild(ScreenController.Get.UiRoot, prefab).GetComponent<BaseWindow>();
            // Each window gets its own parameters rather than the prefab's.
            window.Params = new WindowParams();
            return window;
        }

        public void InternalShow()
        {
            InternalShow(null);
        }

        public void InternalShow(WindowShowParameters showParams)
        {
            ShowParams = showParams;
            WindowController.Get.Show(this);
        }

        public void Hide()
        {
            WindowController.Get.Hide(this);
        }

        public virtual void OnShow()
        {
        }

        public virtual void OnHide()
        {
        }
    }
}
