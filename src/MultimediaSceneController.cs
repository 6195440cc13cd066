/*
 * At start, wraps SampleTexture in a sprite that covers the whole texture with a centered pivot
 * and assigns it to SampleImage.
 */
using AOT;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 多媒体场景控制器
/// </summary>
public class MultimediaSceneController : MonoBehaviour {

    public Image SampleImage;
    public Texture2D SampleTexture;
    void Start()
    {
        // Both inspector fields must be set; a missing image or texture throws here.
        SampleImage.sprite = Sprite.Create(SampleTexture, new Rect(0, 0, SampleTexture.width, SampleTexture.height), new Vector2(0.5F, 0.5F));
    }

    #region 拾取图片

    public void PickImage()
    {
    }

    #endregion

    #region 屏幕截图

    public void SaveScreenshot()
    {
    }
    #endregion
}
