/*
 * A window holding a scroll view, grid and item template for cheat entries, with no behavior of
 * its own.
 */
using UnityEngine;
using engine.unity;

[GameWindowParams(BaseGameWindowType.CheatPanel)]
public class CheatPanel : BaseGameWindow
{
	public UIScrollView scroll;
	public UIGrid grid;
	public CheatItem template;
}
