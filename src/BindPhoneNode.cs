/*
 * A Unity panel that binds a phone number through a server-sent verification code. Init runs once
 * to wire the buttons, input listeners, countdown end action and server message listeners, while
 * Open resets the title and hides the countdown each time the panel is shown. Requesting a code
 * checks the length, starts the countdown, hides the request button and sends the phone to the
 * server. The PHONE_CODE_S2C reply stores the phone and code. Binding sends the phone and code
 * only when the typed phone matches the stored one, and a successful reply updates the user model,
 * masks the number on the user info panel and closes.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
public class BindPhoneNode: Node {
	public Text title;
	public InputField inputPhone;
	public InputField inputVerificationCode;
	public GameObject btnGetVerCode;
	public GameObject btnBind;
	public GameObject closeBtn;
	public GameObject btnNotBind;
	public Timer countdownTimer;

	[HideInInspector]
	public string code=""; 
	[HideInInspector]
	public string phone="";

	public override void Init() {//界面组件初始化
		base.Init();

		// When the countdown ends, the countdown display hides and the request button comes back,
		// so the user can ask for another code.
		countdownTimer.endAction = delegate () {

			SetCountdownActiveState(false);
			btnGetVerCode.SetActive(true);
		};

		UGUIEventListener.Get(btnGetVerCode, "BtnClick").onClick = SendVerCode;
		UGUIEventListener.Get(btnBind, "BtnClick").onClick = BindPhone;
		UGUIEventListener.Get(closeBtn, "BtnClick").onClick = delegate (GameObject arg0) { Close(true); };

		BindMessageEvent();
		// Both inputs re-run the button check on every edit, so the active bind button shows only
		// while both fields hold text.
		inputPhone.onValueChanged.AddListener((arg0) => { JudgeLoginBtnStatus(); });
		inputVerificationCode.onValueChanged.AddListener((arg0) => { JudgeLoginBtnStatus(); });
	}

	public override void Open() {//界面打开入口
		base.Open();
		InitTitle();
		SetCountdownActiveState(false);
	}

	private void InitTitle() {
		// The title text depends on whether the user model already holds a phone, and it is
		// re-read on each Open.
		if (string.IsNullOrEmpty(UserInfoModel.Instance.phone)) {

			this.title.text = MultilingualManager.Instance.GetTextDescribeFromId("350100012");
		}
		else {

			this.title.text = MultilingualManager.Instance.GetTextDescribeFromId("350100030");
		}
	}

	private void BindMessageEvent() {

		MessageEventPoolManager.AddMessageListener(this.gameObject, protocol.ProtoId.PHONE_CODE_S2C, GetVerCode);
		MessageEventPoolManager.AddMessageListener(this.gameObject,protocol.ProtoId.UPDATE_PHONE_S2C, RefreshBindPhone);
	}

	/// <summary>
	/// 判断提交按钮状态
	/// </summary>
	private void JudgeLoginBtnStatus() {

		// Exactly one of the two bind buttons is visible at a time; they are swapped rather than
		// disabled.
		if (string.IsNullOrEmpty(inputVerificationCode.text) || string.IsNullOrEmpty(inputPhone.text)) {

			btnNotBind.SetActive(true);

			btnBind.SetActive(false);
		}
		else {

			btnNotBind.SetActive(false);

			btnBind.SetActive(true);
		}

	}

	private void SendVerCode(GameObject go) {

		// Only the length is checked here, so any 11 characters pass, including non-digits.
		if (inputPhone.text.Length != 11) {

			TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100200017"), 0f, null, null);
			return;
		}

		SetCountdownActiveState(true);
		btnGetVerCode.gameObject.SetActive(false);  // 发送验证码按钮禁用

		// 发送验证码
		MessageProcessor.SendMessage(new protocol.Msg_C2S()
		{
			protoId = protocol.ProtoId.UPDATE_PHONE_C2S,
			updatePhone_C2S = new protocol.UpdatePhone_C2S()
			{
				phone =inputPhone.text
			}
		}, false);
	}

	private void SetCountdownActiveState(bool isActivity) {

		// Toggles the timer's parent object, so the whole countdown group appears or hides
		// together.
		countdownTimer.transform.parent.gameObject.SetActive(isActivity);
	}

	private void BindPhone(GameObject go) {

		// phone stays empty until a PHONE_CODE_S2C reply arrives, so binding before that reply, or
		// with a different number typed, shows the tip instead.
		if(inputPhone.text.Equals(phone)) {

			MessageProcessor.SendMessage(new protocol.Msg_C2S()
			{
				protoId = protocol.ProtoId.UPDATE_PHONE_C2S,
				updatePhone_C2S = new protocol.UpdatePhone_C2S()
				{
					phone = inputPhone.text,
					code = inputVerificationCode.text
				}
			}, true);
		}
		else {

			TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("100100038"), 0f, null, null);
		}
	}

	public void GetVerCode(protocol.Msg_S2C msg) {

		protocol.PhoneCode_S2C phoneCode_S2C = msg.phoneCode_S2C;
		this.code = phoneCode_S2C.code;
		this.phone = phoneCode_S2C.phone;
	}

	public void RefreshBindPhone(protocol.Msg_S2C msg) {

		protocol.UpdatePhone_S2C pdate_S2C = msg.updatePhone_S2C;

		if(pdate_S2C.isSuccess) {
			string massage = "350100028";
			MultilingualManager.Instance.GetTextDescribeFromId(massage);

			UserInfoModel.Instance.phone = pdate_S2C.phone;

			UserInfoNode node = NodeManager.GetNode<UserInfoNode>();

			if (node) {

				// Masks the middle four digits of the first run of eleven digits, e.g.
				// "13812345678" becomes "138****5678"; a value without such a run is shown
				// unchanged.
				node.phoneText.text = Regex.Replace(pdate_S2C.phone, @"(\d{3})\d{4}(\d{4})", "$1****$2");
			}

			Close(false);
		}
		else {

			TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("350100027"), 0f, null, null);
		}
	}
}
