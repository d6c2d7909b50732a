/*
 * Holds one serialisable colour group, selected by colorGroupIndex.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class Game2Color
{
    public List<Color> color;
}
