/*
 * Edits the user's nickname, sex and age. Awake loads the current values from UserInfoModel,
 * registers the update response, and wires up the buttons, toggles and age dropdown. Confirm plays
 * the panel's animation, and when it ends sends the chosen values and hides the panel. A
 * successful response writes the server's values into the model and refreshes the user info node
 * and, if shown, the main page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class ModifyPanl : MonoBehaviour {

	public UserInfoNode UserInfoNode;
	public CommonAnimation CommonAnimation;
	public GameObject closeBtn, confirmBtn;
	public InputField nickName;
	public Text placeholderTxt;
	public Dropdown selectAgeDropDown;
	public Toggle toggleMan, toggleWomen, toggleUnkonw;

	private int sexId;
	private string ageText;

	private void Awake() {

		nickName.text = UserInfoModel.Instance.nick;

		// These set the toggles and dropdown before BtnClick attaches listeners, so the initial
		// selection plays no select animation.
		JudgeAgeStatues();
		JudgeSex();
		BindMsgEvent();
		BtnClick();
	}

	private void BindMsgEvent() {
		MessageEventPoolManager.AddMessageListener(this.gameObject, protocol.ProtoId.UPDATE_NICK_AND_SEX_S2C, UpdateNickAndSex);
	}

	private void BtnClick() {

		UGUIEventListener.Get(closeBtn, "BtnClick").onClick = CloseBtnClick;
		UGUIEventListener.Get(confirmBtn, "BtnClick").onClick = ConfirmBtnClick;

		toggleMan.onValueChanged.AddListener((bool arg0) => { JudgeToggleStatus(toggleMan); });
		toggleWomen.onValueChanged.AddListener((bool arg0) => { JudgeToggleStatus(toggleWomen); });
		toggleUnkonw.onValueChanged.AddListener((bool arg0) => { JudgeToggleStatus(toggleUnkonw); });

		selectAgeDropDown.onValueChanged.AddListener((int arg0) => { ageText= selectAgeDropDown.captionText.text; });
	}

	/// <summary>
	/// 判断年龄状态
	/// </summary>
	private void JudgeAgeStatues() {

		if (string.IsNullOrEmpty(UserInfoModel.Instance.age)) {

			ageText = selectAgeDropDown.captionText.text;
		}
		else {

			// Only the caption text shows the stored age; the dropdown's selected index is left as
			// it was.
			selectAgeDropDown.captionText.text = UserInfoModel.Instance.age;

			ageText = UserInfoModel.Instance.age;
		}
	}

	/// <summary>
	/// 判断当前性别
	/// </summary>
	private void JudgeSex() {

		// Model sex 0, 1 and -1 select the man, woman and unknown toggles; any other value selects
		// none.
		switch (UserInfoModel.Instance.sex) {

			case 0:

				toggleMan.isOn = true;
				toggleMan.transform.GetChild(0).gameObject.SetActive(true);
				sexId = int.Parse(toggleMan.name);
				break;

			case 1:

				toggleWomen.isOn = true;
				toggleWomen.transform.GetChild(0).gameObject.SetActive(true);
				sexId = int.Parse(toggleWomen.name);
				break;

			case -1:

				toggleUnkonw.isOn = true;
				toggleUnkonw.transform.GetChild(0).gameObject.SetActive(true);
				sexId = int.Parse(toggleUnkonw.name);
				break;

			default:

				break;
		}

		// Whatever the switch parsed, sexId ends up as the stored sex value.
		sexId = UserInfoModel.Instance.sex;
	}

	/// <summary>
	/// 切换选择性别
	/// </summary>
	private void JudgeToggleStatus(Toggle toggle) {

		toggle.transform.GetChild(0).gameObject.SetActive(toggle.isOn);

		if (toggle.isOn) {

			toggle.transform.Find("SelectMark").GetComponent<CommonAnimation>().Play();
			toggle.transform.Find("SelectMark").GetComponent<CommonAnimation>().isAutoPlay = true;

			// The sex id comes from the toggle's object name, so each toggle must be named with an
			// integer (a toggle named "1" gives 1); int.Parse throws on any other name.
			sexId = int.Parse(toggle.name);
		}
	}

	/// <summary>
	/// 设置昵称
	/// </summary>
	private string NickName() {

		// An empty nickname, or one IsIllicitContent rejects, falls back to the stored nickname.
		if (string.IsNullOrEmpty(nickName.text) || RuntimeTool.IsIllicitContent(nickName.text)) {

			return UserInfoModel.Instance.nick;
		}
		else {

			return nickName.text;
		}
	}

	/// <summary>
	/// 确认按钮执行
	/// </summary>
	/// <param name="go"></param>
	private void ConfirmBtnClick(GameObject go) {

		// Without a CommonAnimation nothing is sent and the panel stays open; with one, sending
		// and hiding wait for scaleEndAction.
		if (CommonAnimation) {

			CommonAnimation.isFoward = false;

			CommonAnimation.scaleEndAction = () => {

				SendMessageUpdateNickAndSex();
				gameObject.SetActive(false);
			};
			CommonAnimation.Play();
		}


	}

	/// <summary>
	/// 点击关闭按钮
	/// </summary>
	/// <param name="go"></param>
	private void CloseBtnClick(GameObject go) {

		if (CommonAnimation) {

			CommonAnimation.isFoward = false;

			CommonAnimation.scaleEndAction = () => {

				gameObject.SetActive(false);
			};

			CommonAnimation.Play();
		}
	}
	#region Message
	/// <summary>
	/// 发送修改信息协议
	/// </summary>
	private void SendMessageUpdateNickAndSex() {

		MessageProcessor.SendMessage(new protocol.Msg_C2S()
		{
			protoId = protocol.ProtoId.UPDATE_NICK_AND_SEX_C2S,
			updateNickAndSex_C2S = new protocol.UpdateNickAndSex_C2S()
			{
				nickname = NickName(),
				sex = sexId,
				age = ageText
			}
		}, false);
	}

	/// <summary>
	/// 修改昵称和性别
	/// </summary>
	/// <param name="msg"></param>
	private void UpdateNickAndSex(protocol.Msg_S2C msg) {

		protocol.UpdateNickAndSex_S2C updateNickAndSex_S2C = msg.updateNickAndSex_S2C;

		// On failure the model and UI are left untouched; on success the values the server
		// returns, not the local inputs, are stored.
		if (updateNickAndSex_S2C.isSuccess) {

			UserInfoModel.Instance.nick = updateNickAndSex_S2C.nickname;
			UserInfoModel.Instance.sex = updateNickAndSex_S2C.sex;
			UserInfoModel.Instance.age = updateNickAndSex_S2C.age;

			nickName.text = updateNickAndSex_S2C.nickname;

			UserInfoNode.SetSexColor(updateNickAndSex_S2C.sex);
			UserInfoNode.RefreshUserInfo(UserInfoModel.Instance);

			// The as cast yields null when the current page is another type, so only a shown
			// MainPage is refreshed.
			MainPage mainPage = PageManager.Instance.CurrentPage as MainPage;

			if (mainPage) {

				mainPage.RefreshUserInfo();
			}
		}
	}
	#endregion

}
