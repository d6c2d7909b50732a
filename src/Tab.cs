using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A toggle that shows its targetPage while it is on. In a TabGroup it also records itself and
/// its page as the group's current ones.
/// </summary>
public class Tab : Toggle
{
    /// <summary>
    /// The page this tab shows.
    /// </summary>
    public GameObject targetPage;

    protected override void Awake()
    {
        base.Awake();
        onValueChanged.AddListener(OnValueChanged);
    }

    private void OnValueChanged(bool on)
    {
        if (targetPage != null)
        {
            targetPage.SetActive(on);
        }
        TabGroup tabGroup = group as TabGroup;
        if (on && tabGroup != null)
        {
            tabGroup.currentSelectTab = this;
            tabGroup.currentActivityPage = targetPage;
        }
    }
}
