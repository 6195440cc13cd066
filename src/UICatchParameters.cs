/*
 * Data holder for one catch: the creature data, its map point and a level that defaults to 1.
 */
using UnityEngine;
using OsmProto;
using AsmodatSpace.SpriteMerger;
using DG.Tweening;
using UnityEngine.UI;

public class UICatchParameters
{
    public PixelMonData pixelMonData;
    public MapGamePoint pixelMon;

    public int level = 1;
}
