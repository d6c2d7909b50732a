/*
 * Keeps a reusable pool of fish and distractor actors and dresses them with frame animations from
 * a sprite bundle. LoadAndRest stores the pass, loads the bundle's sprites into FrameSpriteArray
 * and empties the pool. CreateActor then finds the actor's JSON row, reuses a dead pooled actor of
 * the same type or instantiates the matching prefab, and assigns idle, right and wrong frames cut
 * from FrameSpriteArray. LoadAndRest must run before the other methods, because they read this
 * pool and array.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using XLua;
namespace Game12Page
{
    [Hotfix(HotfixFlag.Stateless)]
    public class Game12ActorManager : MonoBehaviour
    {
        public Game12Pass GamePass;
        public GameObject ActorClone;//鱼精灵
        public GameObject InterferonActorClone;//干扰项
        public string BundlePath;//精灵路径
        Sprite[] FrameSpriteArray;//帧动画数组
        List<Game12ActorBase> ActorPool;//精灵池
        /// <summary>
        /// Sets the default bundle name, but a value saved on the component for this public field
        /// replaces it after construction.
        /// </summary>
        public Game12ActorManager()
        {
            BundlePath = "actorframe";
        }
        void OnDestroy()
        {
            FrameSpriteArray = null;
        }
        public void LoadAndRest(Game12Pass gamePass)
        {
            GamePass = gamePass;
            LoadFrameBundle();
        }
        /// <summary>
        /// If the bundle is not found, FrameSpriteArray keeps whatever it held before, so later
        /// frame lookups use the old sprites or null.
        /// </summary>
        void LoadFrameBundle()
        {
            var t_tempBundle = BundleManager.Instance.GetSpriteBundle(BundlePath, PageManager.Instance.CurrentPage.name);
            if (t_tempBundle != null)
            {
                FrameSpriteArray = BundleManager.Instance.GetSprites(t_tempBundle, true);
            }
            ClearActorPool();
        }

        /// <summary>
        /// 清除对象池
        /// </summary>
        public void ClearActorPool()
        {
            // The first call only creates the list. Later calls destroy each pooled actor's
            // GameObject and then empty the list, so no destroyed actor stays in the pool.
            if (ActorPool != null)
            {
                for (var i = 0; i < ActorPool.Count; i++)
                {
                    Destroy(ActorPool[i].gameObject);
                }
            }
            else
            {
                ActorPool = new List<Game12ActorBase>();
            }
            ActorPool.Clear();
        }

        public Game12ActorBase CreateActor(Transform _parent, Game12ActorBase.ACTORTYPE _type, string _actorID, float curScale,float curMoveSpeed,float curRotateSpeed)
        {
            // Looks up the config row whose ActorId equals _actorID. Without a row, no actor is
            // made and null is returned.
            var config = MiscUtils.MathJsonByIndex(GamePass.Main.ActorConfig, _actorID, "ActorId", false);
            if (config != null)
            {
                // A pooled actor of the same type that is not alive is reused before any new
                // instance is made.
                var actor = SearchUseActor(_type);
                if (actor == null)
                {
                    GameObject go = null;
                    switch (_type)
                    {
                        case Game12ActorBase.ACTORTYPE.NORMAL:
                            go = Instantiate(ActorClone);
                            break;
                        case Game12ActorBase.ACTORTYPE.INTERFERON:
                            go = Instantiate(InterferonActorClone);
                            break;
                        case Game12ActorBase.ACTORTYPE.ENV:
                            break;
                        default:
                            return null;
                    }
                    actor = go.GetComponent<Game12ActorBase>();
                    ActorPool.Add(actor);
                }
                // worldPositionStays is false, so the actor keeps its local transform values under
                // the new parent.
                actor.transform.SetParent(_parent, false);
                // Each config entry names a frame set that BundleManager resolves against
                // FrameSpriteArray, so all three states come from the most recently loaded bundle.
                actor.SetStateFrame(Game12ActorBase.ACROESTATE.IDEL, BundleManager.Instance.GetAnimationSprites(config["IdelFrame"].ToString(), FrameSpriteArray));
                actor.SetStateFrame(Game12ActorBase.ACROESTATE.RIGHT, BundleManager.Instance.GetAnimationSprites(config["RightFrame"].ToString(), FrameSpriteArray));
                actor.SetStateFrame(Game12ActorBase.ACROESTATE.WRONG, BundleManager.Instance.GetAnimationSprites(config["WrongFrame"].ToString(), FrameSpriteArray));
                actor.SetProperty(_type, curScale, curMoveSpeed, curRotateSpeed);
                return actor;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 精灵资源
        /// </summary>
        /// <param name="spriteName"></param>
        /// <returns></returns>
        public Sprite[] GetFrameSprites(string spriteName)
        {
            return BundleManager.Instance.GetAnimationSprites(spriteName, FrameSpriteArray);
        }

        /// <summary>
        /// 未使用状态的Fish
        /// </summary>
        /// <returns></returns>
        public Game12Fish GetUnUserActor()
        {
            // Returns the first NORMAL actor in pool order whose IsHit is false. The cast relies
            // on NORMAL actors being Game12Fish. Null means every fish is hit or the pool has
            // none.
            for (int i = 0; i < ActorPool.Count; i++)
            {
                if (ActorPool[i].Type == Game12ActorBase.ACTORTYPE.NORMAL)
                {
                    var _entity = ((Game12Fish)ActorPool[i]);
                    if (!_entity.IsHit)
                    {
                        return _entity;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first pooled actor of the given type with IsAlive false. Null tells
        /// CreateActor to instantiate a new one.
        /// </summary>
        Game12ActorBase SearchUseActor(Game12ActorBase.ACTORTYPE type)
        {
            for (int i = 0; i < ActorPool.Count; i++)
            {
                if (ActorPool[i].Type == type && !ActorPool[i].IsAlive)
                {
                    return ActorPool[i];
                }
            }
            return null;
        }
    }
}
