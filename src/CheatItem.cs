/*
 * Holds a title label, a button and a background sprite for one cheat list entry.
 */
using UnityEngine;

public class CheatItem : MonoBehaviour
{
	public UILabel title;
	public UIButton button;
	public UISprite back;
}
