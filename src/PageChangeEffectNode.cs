/*
 * Covers a page change with a two-way transition. ChangePage records the current page name and
 * plays the effect forward. When that ends, a coroutine checks every frame until the page name
 * differs, then plays the effect backward and closes the node.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[XLua.Hotfix]
public class PageChangeEffectNode : Node
{
    public static PageChangeEffectNode instance;
    public CommonAnimation changeCA;
    static string lastPageName;

    public static void ChangePage()
    {
        instance = NodeManager.OpenFloatNode<PageChangeEffectNode>();
        // Unless the node already sits under the PageManager, it is marked to survive the page
        // change it is covering.
        if (instance.transform.parent != PageManager.Instance.transform)
        {
            NodeManager.DontDestroyAtChangePage(instance);
        }
        lastPageName = PageManager.Instance.CurrentPage.name;
        instance.changeCA.isFoward = true;
        instance.changeCA.Play();
        instance.changeCA.scaleEndAction = () =>
        {
            instance.StartCoroutine(instance.CheckPageChangeFinish());
        };
    }

    IEnumerator CheckPageChangeFinish()
    {
        while (lastPageName.Equals(PageManager.Instance.CurrentPage.name))
        {          
            yield return GlobalVariableUtils.FrameWait;
        }
        changeCA.isFoward = false;
        changeCA.Play();
        // Replacing scaleEndAction drops the forward callback, so the backward play closes the
        // node instead of starting another check.
        changeCA.scaleEndAction = () =>
        {
            Close(true);
        };
    }
}
