/*
 * An empty hotfix-marked node type that adds nothing to Node.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class GameGuideNode : Node
{
}
