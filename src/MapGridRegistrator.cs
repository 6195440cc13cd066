/*
 * Registers map points in two dictionaries keyed "sectionKey_x_z". The first Add overload chooses
 * a cell in a coarse grid where each cell is a fifth of a tile. It then places the point at a
 * random spot in the lower half of that cell on each axis. The second overload keys the point's
 * current position into a fine grid of 10-unit cells and moves the point outward if that key is
 * taken. Init must be called before either Add; otherwise the sizes are float.Epsilon.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class MapGridRegistrator {
	private Dictionary<string, MapGamePoint> globalGrid = new Dictionary<string, MapGamePoint>();
	private Dictionary<string, MapGamePoint> detailedGrid = new Dictionary<string, MapGamePoint>();
    private float _gridCellSize = float.Epsilon;
    private float _gridSmallCellSize = float.Epsilon;
    private float _tileSize = float.Epsilon;
    /// <summary>
    /// Eight probe directions: the diagonals and the axis neighbours on the X/Z plane.
    /// </summary>
    private List<Vector3> roseOfWind = new List<Vector3>
        { new Vector3 (1, 0, -1), new Vector3 (1, 0, 0), new Vector3 (1, 0, 1), new Vector3 (-1, 0, -1), new Vector3 (-1, 0, 0), new Vector3 (-1, 0, 1), new Vector3 (0, 0, -1), new Vector3 (0, 0, 1)};
    
    public void Init(float tileSize)
    {
        _tileSize = tileSize;
        _gridCellSize = _tileSize / 5;
        _gridSmallCellSize = 10;
    }

	/// <summary>
	/// Breaking right after Remove ends the enumeration before the changed dictionary is iterated
	/// again; only the first key holding mgp is removed from each grid.
	/// </summary>
	public void Remove(MapGamePoint mgp)
	{
		foreach(var item in globalGrid)
		{
			if(item.Value == mgp)
			{
				globalGrid.Remove(item.Key);
				break;
			}
		}
		foreach(var item in detailedGrid)
		{
			if(item.Value == mgp)
			{
				detailedGrid.Remove(item.Key);
				break;
			}
		}
	}

	public void Add(MapGamePoint mgp, string sectionKey, Vector3 sectionPos, bool calculateGrid = true)
	{
		string p = string.Empty;
		// These are the fallback cell indices: Convert.ToInt32(2.5) rounds to even, so x is 2 and
		// z is 3.
		int x = Convert.ToInt32(_tileSize / _gridCellSize * .5f);
		int z = Convert.ToInt32(_tileSize / _gridCellSize * .5f) + 1;

		// Retries random cells until a free one is found; a section whose 25 cells are all taken
		// places the point as without grid calculation.
		int cells = Convert.ToInt32(_tileSize / _gridCellSize);
		if (calculateGrid && globalGrid.Keys.Count(k => k.StartsWith(sectionKey + "_")) < cells * cells)
		{
			do 
			{
                x = UnityEngine.Random.Range(0, cells);
                z = UnityEngine.Random.Range(0, cells);
                p = sectionKey + "_" +  (x + "_" + z);
            } while (globalGrid.ContainsKey(p));

           

		}
		else
		{
			p = sectionKey + "_" + (x + "_" + z);
		}

		if (globalGrid.ContainsKey(p))
		{
			// A fixed-cell point replaces whatever point held that cell of its section.
			globalGrid[p] = mgp;
		}
		else
		{
			globalGrid.Add(p, mgp);
		}		
        
        // With a 100-unit tile, cells are 20 units, so cell (2,3) puts the point 40 to 50 units
        // along X and 60 to 70 units along Z from sectionPos.
        mgp.transform.position = sectionPos + new Vector3(x * _gridCellSize + _gridCellSize * UnityEngine.Random.Range(0f, 0.5f), 0, z * _gridCellSize + _gridCellSize * UnityEngine.Random.Range(0f, 0.5f));
    }

    public void Add(MapGamePoint mgp, string sectionKey)
    {
        string p = string.Empty;
        Vector3 offsetVector = mgp.transform.position;
        Vector2 posPoint = GetParticularGridIndex(offsetVector);
        p = sectionKey + "_" + (posPoint.x + "_" + posPoint.y);
        int plusIndex = 0;
        float distMulti = 1f;
        // Probes all eight directions at 10 units, then all eight again at 20, and so on, until it
        // finds a free key.
        while (detailedGrid.ContainsKey(p))
        {            
            offsetVector = mgp.transform.position + roseOfWind[plusIndex] * _gridSmallCellSize * distMulti;
            posPoint = GetParticularGridIndex(offsetVector);
            p = sectionKey + "_" + (posPoint.x + "_" + posPoint.y);
            plusIndex ++;
            if(plusIndex >= roseOfWind.Count)
            {
                distMulti ++;
                plusIndex = 0;
            }
        }
        detailedGrid.Add(p, mgp);
        // The point moves only if a probe was needed; otherwise it keeps its own position.
        if(plusIndex > 0 || distMulti > 1)
        {
            mgp.transform.position = offsetVector;
        }
    }
    
    private Vector2 GetParticularGridIndex(Vector3 mgpPosition)
    {
        // The remainder keeps the sign of the coordinate, and Abs makes the index non-negative.
        // With a 100-unit tile, x = 237 gives 37, then 3.7, then index 4.
        float positionOffset = mgpPosition.x % _tileSize;
        positionOffset = positionOffset / _gridSmallCellSize;
        int posX = Mathf.Abs(Convert.ToInt32(positionOffset));
        positionOffset = mgpPosition.z % _tileSize;
        positionOffset = positionOffset / _gridSmallCellSize;
        int posY = Mathf.Abs(Convert.ToInt32(positionOffset));
        return new Vector2(posX, posY);
    }
}
