/*
 * Lets the user pick one of their creatures. On show it clones a DeckItem template into a table
 * for each owned creature that is not in the exception list, and each item gets the callback to
 * run on confirm. Show sets the static instance itself, so a second call before hide is ignored,
 * and OnHide clears it. The parameters passed to Show must be ChoosePixelmonWindowParams with a
 * non-null exceptionList, because Init casts them and reads the list directly.
 */
using System;
using System.Collections.Generic;
using engine.unity;
using TMPro;
using UnityEngine;

public class ChoosePixelmonWindowParams : WindowShowParameters
{
    public System.Action<PixelMonData> okBtnCallback;
    public List<PixelmonFightData> exceptionList;

    public ChoosePixelmonWindowParams(List<PixelmonFightData> exceptionList_, System.Action<PixelMonData> okBtnCallback_)
    {
        this.okBtnCallback = okBtnCallback_;
        this.exceptionList = exceptionList_;
    }
}

public class ChoosePixelmonWindow : BaseGameWindow
{
    public UIScrollView scroll;
    public UITable table;
    public DeckItem template;

    private int _itemCount;

    private List<DeckItem> _items = new List<DeckItem>();

    private static ChoosePixelmonWindow _instance = null;
    public static ChoosePixelmonWindow Get
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ChoosePixelmonWindow();
            }
            return _instance;
        }
    }

    public static void Show(ChoosePixelmonWindowParams showParams)
    {
        if (_instance != null)
        {
            return;
        }

        _instance = Load("ChoosePixelmonWindow") as ChoosePixelmonWindow;
        _instance.Params.queueType = WindowQueue.Type.New;
        _instance.Params.needFader = true;
        _instance.Params.isModal = true;
        _instance.Params.allowTouchOutside = false;
        _instance.InternalShow(showParams);
    }

    /// <summary>
    /// Init runs before base.OnShow, so the list is built before the window appears.
    /// </summary>
    public override void OnShow()
    {
        Init();

        base.OnShow();
    }

    public override void OnHide()
    {
        base.OnHide();
        _instance = null;
    }

    protected virtual void Init()
    {
        // Every user creature is listed but those in exceptionList.
        ChoosePixelmonWindowParams choosePixelmonParams = (ChoosePixelmonWindowParams)ShowParams;


        // The template stays hidden; only its clones are shown.
        NGUITools.SetActive(template.gameObject, false);
        List<PixelMonData> items = UserPixelmonController.Get.GetUserPixelMons();

        foreach (PixelMonData pixelMonData in items)
        {
            // Creatures are excluded by matching id, so any fight entry holding the same creature
            // id hides it.
            if (choosePixelmonParams.exceptionList.Exists(e => e.pixelMon.id == pixelMonData.id))
                continue;
            GameObject go = NGUITools.AddChild(table.gameObject, template.gameObject);
            // Names run 000, 001, 002 in creation order, so sorting by name keeps that order.
            go.name = string.Format("{0:000}", _itemCount++);
            DeckItem item = go.GetComponent<DeckItem>();
            item.SetData(pixelMonData, choosePixelmonParams.okBtnCallback, false);
            _items.Add(item);
            NGUITools.SetActive(go, true);
        }

        table.Reposition();
        scroll.ResetPosition();
        scroll.verticalScrollBar.value = 0f;
    }
}
