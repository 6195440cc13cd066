/*
 * Holds the catch screen's scene references that other classes read. On Start, it scales the
 * background by the screen height.
 */
using UnityEngine;
using UnityEngine.UI;

public class PokemonCatchField : MonoBehaviour
{
    public PokemonCatchPokeball pokeball;
    public GameObject bkg;
    public GameObject cameraCaptureUI;
    public GameObject pokemonCatchAnimationSuccess;
    public GameObject pokemonCatchAnimationFail;
    public Camera myCamera;
    public GameObject fakeCamera;
    public GameObject pokemonContainer;
    public GameObject testSphere;
    public RawImage photo;

    public GameObject GreenCircle1;
    public GameObject GreenCircle2;
    public GameObject GreenCircle3;
    public GameObject WhiteCircle;

    public Canvas circleCanvas;

    void Start()
    {
        // Screen height over 1920, so a 960-pixel-tall screen gives 0.5.
        float scale = (Screen.height / 1920f);
        bkg.transform.GetComponent<RectTransform>().localScale = Vector3.one * scale;
    }
}
