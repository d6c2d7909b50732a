/*
 * Drives the info page's life-record tab and privacy setting. Awake sets paging to page 1 with 10
 * items, shows the stored privacy in the dropdown, and registers the two server responses and the
 * UI handlers. A dropdown change sends a privacy reset request. A track tab click requests a
 * user's records, and the response is handed to myTrackPage to rebuild its rows.
 */
using protocol;
using UnityEngine;
using UnityEngine.UI;

public class InfoPage : MonoBehaviour {

	public MyTrackPage myTrackPage;
	public GameObject honnoerTrackTab;
	public GameObject myDiaryTab;
	public Dropdown privacyDropDown;
	private int currentPage;
	private int limit;
	private protocol.PrivacyType privacyType = UserInfoModel.Instance.PrivacyType;

	private void Awake() {

		currentPage = 1;
		limit = 10;
		// The dropdown is synced before BtnClick adds its listener, so setting its value here
		// sends no privacy request.
		InitPrivacyDropDown();
		BindMsgEvent();
		BtnClick();
	}

	private void BindMsgEvent() {

		MessageEventPoolManager.AddMessageListener(this.gameObject, protocol.ProtoId.REQUEST_USER_LIFE_RECORD_S2C, RequestUserLifeRecord);
		MessageEventPoolManager.AddMessageListener(this.gameObject, protocol.ProtoId.RESET_USER_LIFE_RECORD_PRIVACY_S2C, ResetUserLifeRecordPrivacy);
	}

	private void BtnClick() {

		UGUIEventListener.Get(myDiaryTab, "BtnClick").onClick = MyDiaryTabClick;
		privacyDropDown.onValueChanged.AddListener(PrivacyDropDownChanged);
	}

	public void JudgePrivacyType(string userId, PrivacyType lifeRecordPrivacyType,bool isFriends) {

		// The privacy notice stays hidden for the owner, for public records, and for friends-only
		// records seen by a friend; any other case, such as a private record seen by someone else,
		// shows it.
		if (UserInfoModel.Instance.userId == userId || lifeRecordPrivacyType == protocol.PrivacyType.PUBLIC || (lifeRecordPrivacyType == protocol.PrivacyType.FRIENDS_ONLY && isFriends)) {

			myTrackPage.PrivacyStatus.gameObject.SetActive(false);
		}else {

			myTrackPage.PrivacyStatus.gameObject.SetActive(true);
		}
	}

	//初始化隐私设置下拉列表
	private void InitPrivacyDropDown() {

		// Dropdown index order is 0 public, 1 friends only, 2 private; PrivacyDropDownChanged uses
		// the same mapping, so both must change together.
		switch (UserInfoModel.Instance.PrivacyType) {

			case PrivacyType.PUBLIC:

				privacyDropDown.value = 0;
				break;

			case PrivacyType.PRIVACE:

				privacyDropDown.value = 2;
				break;

			case PrivacyType.FRIENDS_ONLY:

				privacyDropDown.value = 1;
				break;
			default:
				break;
		}
	}

	private void PrivacyDropDownChanged(int value) {

		switch (value) {

			case 0:

				privacyType = PrivacyType.PUBLIC;
				break;

			case 1:

				privacyType = PrivacyType.FRIENDS_ONLY;
				break;

			case 2:

				privacyType = PrivacyType.PRIVACE;
				break;

			default:

				// An unknown index keeps the previous privacyType, and the request below is still
				// sent with it.
				UIUtils.Log("Something is wrong with privacy ...");
				break;
		}

		SendMessageResetUserLifeRecordPrivacy(UserInfoModel.Instance.userId, privacyType);
	}

	/// <summary>
	/// 生命足迹
	/// </summary>
	public void HonnoerTrackTabClick(string _userId) {

		// Always asks for the first page of up to 10 records, then scrolls the list back to its
		// top.
		RuntimeTool.SendMessageRequestUserLifeRecord(currentPage, limit, _userId);

		myTrackPage.trackItemParent.GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
	}

	/// <summary>
	/// 我的传记
	/// </summary>
	private void MyDiaryTabClick(GameObject go) {

		TipManager.Instance.OpenTip(TipType.SimpleTip, MultilingualManager.Instance.GetTextDescribeFromId("150100001"), 0f, null, null);
	}

	#region Message
	//设置隐私
	private void SendMessageResetUserLifeRecordPrivacy(string userId,PrivacyType privacyType) {

		MessageProcessor.SendMessage(new protocol.Msg_C2S()
		{
			protoId = ProtoId.RESET_USER_LIFE_RECORD_PRIVACY_C2S,
			resetUserLifeRecordPrivacy_C2S = new ResetUserLifeRecordPrivacy_C2S() {

				userId = userId,
				privacyType = privacyType
			}
		}, false);
	}

	//生命足迹
	private void RequestUserLifeRecord(protocol.Msg_S2C msg) {

		RequestUserLifeRecord_S2C requestUserLifeRecord_S2C = msg.requestUserLifeRecord_S2C;

		myTrackPage.InitTrackItemList(requestUserLifeRecord_S2C.records);
	}

	//修改隐私
	private void ResetUserLifeRecordPrivacy(protocol.Msg_S2C msg) {

		ResetUserLifeRecordPrivacy_S2C resetUserLifeRecordPrivacy_S2C = msg.resetUserLifeRecordPrivacy_S2C;
		bool resetUserLifeRecordPrivacy_Result = resetUserLifeRecordPrivacy_S2C.result;
	}
	#endregion
}
