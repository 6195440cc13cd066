// Stand-in for the rewarded video ad SDK that the game's ads integration shows its ads through (the
// game names none): Show plays an ad, which here is watched to its end at once, and Finished
// tells it.
using System;

public class AdNetwork
{
    private static AdNetwork _instance;

    public event Action Finished = delegate { };

    public static AdNetwork Get
    {
        get { return _instance ?? (_instance = new AdNetwork()); }
    }

    public void Show()
    {
        Console.WriteLine("Ad: shown and watched to the end");
        Finished();
    }
}
