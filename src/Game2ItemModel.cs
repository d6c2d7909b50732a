/*
 * Describes one item kind; num is its copy count, and 1 marks the lone item.
 */
using UnityEngine;

public class Game2ItemModel
{
    public Sprite sprite;
    public Color color;
    public Game2ItemRotateType rotateType;
    /// <summary>
    /// 最终生成的个数
    /// </summary>
    public int num;
}
