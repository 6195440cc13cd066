// Doing Unity's part for the trainer fight: the fight window's two rows of three creature cells (a
// cell's rarity tag has its background sprite) and its fight clip, played on the window's own object
// so that the clip's end event reaches FightWindow.OnFightCompleteAnimation, as in Unity.
using UnityEngine;

public static class FightBuilders
{
    public static void Register()
    {
        Animation.ClipEndEvents["FightAnim"] = "OnFightCompleteAnimation";
        EngineHost.RegisterPrefab("UI/Windows/FightWindow", () =>
        {
            var window = EngineHost.Blank("FightWindow").GetComponent<FightWindow>();
            window.fightAnim = window.gameObject.AddComponent<Animation>();
            window.team1cells = Cells(window, "team1cell");
            window.team2cells = Cells(window, "team2cell");
            return window.gameObject;
        });
    }

    static FightCell[] Cells(FightWindow window, string name)
    {
        var cells = new FightCell[3];
        for (int i = 0; i < cells.Length; i++)
        {
            var cell = EngineHost.Blank("FightCell");
            cell.name = name + (i + 1);
            cell.transform.SetParent(window.transform);
            cells[i] = cell.GetComponent<FightCell>();
            Builders.Child(cells[i].rarity.gameObject, "Background").AddComponent<UISprite>();
        }
        return cells;
    }
}
