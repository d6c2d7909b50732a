/*
 * Extends Unity's ToggleGroup to hold the selected tab and its page, hidden from the Inspector.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class TabGroup : ToggleGroup
{
    [HideInInspector]
    public GameObject currentActivityPage;
    [HideInInspector]
    public Tab currentSelectTab;
}
