/*
 * Holds one serialisable sprite group, selected by elementGroupIndex.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Game2Sprite
{
    public List<Sprite> sprite;
}
