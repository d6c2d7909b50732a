/*
 * Boots the app: logs the persistent data path, opens StartPage, then destroys its own GameObject.
 */
using LitJson;
using protocol;
using UnityEngine;
using XLua;

[Hotfix]
public class StartGame : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		UIUtils.Log(Application.persistentDataPath);
		PageManager.Instance.OpenPage<StartPage>();
		GameObject.Destroy(this.gameObject);
	}
}
