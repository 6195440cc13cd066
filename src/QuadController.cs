/*
 * Keeps a patch of ground quads around the player by cloning a template quad into a grid keyed by
 * cell index. Start takes the cell size from the template's scale, hides the template and places
 * the first clone under the player. Every refreshTime seconds, Update removes one clone far from
 * the player and then adds any cells missing under four probe points around the player. Each new
 * clone gets the day or night texture in effect when it is made.
 */
using System.Collections.Generic;

using System;
using engine.network.client.lowlevel.events;
using engine.network.client.lowlevel.protocols;
using engine.network.client.lowlevel.protocols.responses;

using engine.datamodel;
using engine.datamodel.mapInfo;
using engine.datamodel.mapData;

using engine.helpers;
using engine.unity;
using engine.network.client;

using UnityEngine;

public class QuadController : MonoBehaviour
{
    public GameObject quad = null;

    private Transform _playerCacheTransform = null;

    /// <summary>
    /// Maps a cell index to its clone; the index times the template's scale gives the clone's world
    /// x and z.
    /// </summary>
    private Dictionary<Vector2, GameObject> quads = new Dictionary<Vector2, GameObject>();
    
    private float updTime;
    private float refreshTime = 0.5f;
    
    private double _bouningOffset = 0;
    private double _quadSize = 0;
    
    private void Start()
    {
        _quadSize = quad.transform.localScale.x;
        // Half a cell, so the four probes in TryAddQuads sit half a cell to either side of the
        // player on each axis.
        _bouningOffset = _quadSize * 0.5d;
        
        _playerCacheTransform = MonoSingleton<MapUnitsController>.Get.MyPlayer.transform;

        quad.gameObject.SetActive(false);
        
        Vector3 tpos = Vector3.zero;
        tpos.y = -1f;

        var tmpQuad = Instantiate(quad, tpos, quad.transform.rotation);
        tmpQuad.gameObject.SetActive(true);

        // Convert.ToInt32 rounds to the nearest integer, so with a scale of 10 a player at x 14 is
        // in cell 1 and at x 16 in cell 2.
        var tempPoss = new Vector2(Convert.ToInt32(_playerCacheTransform.position.x / quad.transform.localScale.x), Convert.ToInt32(_playerCacheTransform.position.z / quad.transform.localScale.z));
        quads[tempPoss] = tmpQuad;
        tmpQuad.transform.position = new Vector3(tempPoss.x * quad.transform.localScale.x, -1f, tempPoss.y * quad.transform.localScale.z);

        updTime = 0;
    }
    
    void Update () 
    {
        updTime += Time.deltaTime;
        if (updTime >= refreshTime)
        {
            updTime = 0;
            TryDeletedQuads();
            TryAddQuads();
        }
    }

    private void TryAddQuads()
    {
        float curX = _playerCacheTransform.position.x;
        float curZ = _playerCacheTransform.position.z;
        
        // With a cell size of 10 and the player at x 23, the probes give (23 + 5) / 10 = 2.8,
        // rounded to 3, and 1.8, rounded to 2, so the cells on both sides of the player are
        // covered.
        var tempPoss = new Vector2(Convert.ToInt32((curX + _bouningOffset) / _quadSize), Convert.ToInt32((curZ + _bouningOffset) / _quadSize));
        AddQuad(tempPoss);

        tempPoss = new Vector2(Convert.ToInt32((curX + _bouningOffset) / _quadSize), Convert.ToInt32((curZ - _bouningOffset) / _quadSize));
        AddQuad(tempPoss);

        tempPoss = new Vector2(Convert.ToInt32((curX - _bouningOffset) / _quadSize), Convert.ToInt32((curZ + _bouningOffset) / _quadSize));
        AddQuad(tempPoss);

        tempPoss = new Vector2(Convert.ToInt32((curX - _bouningOffset) / _quadSize), Convert.ToInt32((curZ - _bouningOffset) / _quadSize));
        AddQuad(tempPoss);
    }

    private void AddQuad(Vector2 indx)
    {
        if (!quads.ContainsKey(indx))
        {
            // New clones are placed at height -1, the same as the first clone made in Start.
            Vector3 tpos = new Vector3(indx.x * quad.transform.localScale.x, -1f, indx.y * quad.transform.localScale.z);

            var tmpQuad = Instantiate(quad, tpos, quad.transform.rotation);
            tmpQuad.gameObject.SetActive(true);
            
            quads[indx] = tmpQuad;

            Texture tmpTexture = (Utility.GetDayTime() == ActionStreetMap.Explorer.Themes.DayTime.Day) ? MapDayNightController.quadDayTexture : MapDayNightController.quadNightTexture;
            MeshRenderer tmpMr = tmpQuad.GetComponent<MeshRenderer>();
            if (tmpMr != null)
            {
                tmpMr.material.mainTexture = tmpTexture;
            }
        }
    }

    private void TryDeletedQuads()
    {

        var plCurPoss = new Vector2(Convert.ToInt32(_playerCacheTransform.position.x / quad.transform.localScale.x), Convert.ToInt32(_playerCacheTransform.position.z / quad.transform.localScale.z));
        foreach (Vector2 key in quads.Keys)
        {
            // A clone whose x distance plus z distance from the player's cell is more than two
            // cells is removed.
            if (Math.Abs(key.x - plCurPoss.x) + Math.Abs(key.y - plCurPoss.y) > 2)
            {
                Destroy(quads[key]);
                quads.Remove(key);
                // The loop stops after one removal because a Dictionary cannot go on being
                // enumerated once it has been modified, so at most one quad is removed per
                // refresh.
                break;
            }  
        }
    }
}
