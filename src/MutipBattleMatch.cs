/*
 * Declares an empty class marked for XLua hotfix patching; it has no members.
 */
using XLua;

[Hotfix]
public class MutipBattleMatch
{

}
