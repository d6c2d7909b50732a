/*
 * Loads the tutorial animation for the current game under this object and lets one button pause,
 * resume or replay it. The play and reset overlays reflect that state.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;
[Hotfix(HotfixFlag.Stateless)]
public class GameNewGuide : MonoBehaviour
{
    public Button btnPlay;
    public GameObject play;
    public GameObject reset;
    private Animation currentAnimation;
    private void Start()
    {
        UGUIEventListener.Get(btnPlay.gameObject, "BtnClick").onClick = PlayOrPause;
    }

    private void Update()
    {
        // Reset appears only once the animation has stopped by itself and neither overlay is
        // already shown.
        if (currentAnimation && !currentAnimation.isPlaying && !play.activeSelf && !reset.activeSelf)
        {
            reset.SetActive(true);
        }
    }

    public void PlayNewGuide()
    {
        // The path embeds the game id, so GameID 3 loads "NewGuide/Game3NewGuide" from the
        // "Common" bundle. btnPlay is shown only when that load returns an object.
        GameObject newGuideGo = BundleManager.Instance.GetGameObject("NewGuide/Game" + GameManager.Instance.GameID + "NewGuide", "Common");
        if (newGuideGo)
        {
            btnPlay.gameObject.SetActive(true);
            newGuideGo.transform.SetParent(transform, false);
            // The guide is parented without keeping world position and is placed at sibling index
            // 2, which sets its draw order among this object's children.
            newGuideGo.transform.SetSiblingIndex(2);
            currentAnimation = newGuideGo.GetComponent<Animation>();
            if (currentAnimation)
            {
                currentAnimation.Play();
            }
        }
    }

    private void PlayOrPause(GameObject go)
    {
        if (currentAnimation.isPlaying)
        {
            // Pausing sets the clip speed to 0 instead of stopping it, so isPlaying stays true and
            // the next press takes this branch and resumes at speed 1.
            if (currentAnimation[currentAnimation.clip.name].speed == 0f)
            {
                currentAnimation[currentAnimation.clip.name].speed = 1f;
                reset.SetActive(false);
                play.SetActive(false);
            }
            else
            {
                currentAnimation[currentAnimation.clip.name].speed = 0f;
                play.SetActive(true);
            }
        }
        else
        {
            currentAnimation.Play();
            play.SetActive(false);
            reset.SetActive(false);
        }
    }

}
