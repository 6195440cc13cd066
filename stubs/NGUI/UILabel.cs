// Stand-in for NGUI: UILabel, a widget holding its text (never null, as in NGUI).
public class UILabel : UIWidget
{
    private string _text = "";

    public string text
    {
        get { return _text; }
        set { _text = value ?? ""; }
    }
}
