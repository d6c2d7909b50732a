/*
 * Renders one life-record row. The time text is copied from the record, and the content text comes
 * from a localized template chosen by record type, or by rank type for leaderboard updates. The
 * record's infos string supplies the template arguments: TexrContent splits it on commas into _str
 * or keeps it whole in _infoContent.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoTrackItem : MonoBehaviour {

	public Text trackTime;
	public Text trackContent;

	private string _infoContent;
	private string[] _str;

	public void InitTrackItem(protocol.UserLifeRecord userLifeRecord) {

		this.trackTime.text = userLifeRecord.timeFormat;

		TrackCoontentAnalysis(userLifeRecord.type, userLifeRecord);
	}

	private void SetTrackContent(string contentText) {

		// Every branch sends its finished string through this lookup, so the displayed text is
		// what GetTextDescribeFromId returns for that string.
		this.trackContent.text = MultilingualManager.Instance.GetTextDescribeFromId(contentText);
	}

	/// <summary>
	/// 解析内容
	/// </summary>
	private void TexrContent(protocol.UserLifeRecord userLifeRecord) {

		// Only one of _str and _infoContent is written per call; the other keeps whatever an
		// earlier call left in it.
		if (userLifeRecord.infos.Contains(",")) {

			_str = userLifeRecord.infos.Split(',');
		}
		else {

			_infoContent = userLifeRecord.infos;
		}

	}

	private void TrackCoontentAnalysis(protocol.LifeRecordType lifeRecordType, protocol.UserLifeRecord userLifeRecord) {

		//History
		string text = MultilingualManager.Instance.GetTextDescribeFromId("651000001");
		//开通会员
		string text2 = MultilingualManager.Instance.GetTextDescribeFromId("651000002");
		//提升称号等级
		string text3 = MultilingualManager.Instance.GetTextDescribeFromId("651000009");
		//提升游戏段位
		string text4 = MultilingualManager.Instance.GetTextDescribeFromId("651000010");
		//游戏训练完成XXX个星级
		string text5 = MultilingualManager.Instance.GetTextDescribeFromId("651000011");
		//战斗晋级
		string text6 = MultilingualManager.Instance.GetTextDescribeFromId("651000012");

		TexrContent(userLifeRecord);

		// Cases using _str need infos with at least one comma; for example "g,3" gives _str[0]
		// "g", which is looked up as a text id and turned into a game name, and _str[1] "3", which
		// is inserted as is. Cases using _infoContent expect infos without a comma.
		switch (lifeRecordType) {

			//注册账号
			//XXX开通了公会会员
			case protocol.LifeRecordType.REGIST:
				
				SetTrackContent(text2);
				break;

			//更新排行榜
			//历史智脑第几
			//资格赛第几
			//报名赛第几
			//训练场剩余小时 连续天数已打破历史纪录
			//大学排名几
			//八绝排名几
			case protocol.LifeRecordType.UPDATE_TOP_LIST:
				// Leaderboard updates are resolved in a second step by their rank type, using a
				// separate set of templates.
				RankTypeAnalysis(userLifeRecord);
				break;

			//称号等级提升
			//升级到XXX称号
			case protocol.LifeRecordType.APPELLATION_LEVEL_UP:

				SetTrackContent(string.Format(text3, _infoContent));
				break;

			//游戏段位提升到
			//更新游戏成绩
			case protocol.LifeRecordType.UPDATE_GAME_GRADE:
				
				SetTrackContent(string.Format(text4, GameManager.Instance.GetGameName(MultilingualManager.Instance.GetTextDescribeFromId(_str[0])), _str[1]));
				break;

			//游戏训练有达成
			//游戏训练完成X个星级
			case protocol.LifeRecordType.FINISH_TASK:

				SetTrackContent(string.Format(text5, GameManager.Instance.GetGameName(MultilingualManager.Instance.GetTextDescribeFromId(_str[0])), _str[1]));
				break;

			//会员等级提升
			//开通了XXX会员
			case protocol.LifeRecordType.VIP_LEVEL_UP:

				SetTrackContent(string.Format(text, _infoContent));
				break;

			//战斗关卡进阶
			//晋级XXX战斗
			case protocol.LifeRecordType.BATTLE_LEVEL_UP:

				SetTrackContent(string.Format(text6, MultilingualManager.Instance.GetTextDescribeFromId(_str[0]), _str[1]));
				break;

			// Unlisted record types leave trackContent unchanged.
			default:
				break;
		}
	}

	/// <summary>
	/// 解析排行榜类型
	/// </summary>
	/// <param name="userLifeRecord"></param>
	private void RankTypeAnalysis(protocol.UserLifeRecord userLifeRecord) {

		//History
		string text = MultilingualManager.Instance.GetTextDescribeFromId("651000003");
		//Sign Up
		string text2 = MultilingualManager.Instance.GetTextDescribeFromId("651000004");
		//Qualifying
		string text3 = MultilingualManager.Instance.GetTextDescribeFromId("651000005");
		//College
		string text4 = MultilingualManager.Instance.GetTextDescribeFromId("651000006");
		//Appellation
		string text5 = MultilingualManager.Instance.GetTextDescribeFromId("651000007");
		//GameTask
		string text6 = MultilingualManager.Instance.GetTextDescribeFromId("651000008");

		// Re-parses the same infos, so _str and _infoContent match what TrackCoontentAnalysis
		// already set.
		TexrContent(userLifeRecord);

		// Qualifying and sign-up ranks localize _str[0] directly, while training ranks also pass
		// it through GetGameName; brain, college and appellation ranks format the whole infos
		// string.
		switch (userLifeRecord.rankType) {

			//Brain World
			//历史智脑第几
			case protocol.RankType.Brain_World:

				SetTrackContent(string.Format(text, _infoContent));
				break;

			//Qualifying World
			//资格赛第几
			case protocol.RankType.Qualifying_World:

				SetTrackContent(string.Format(text3, MultilingualManager.Instance.GetTextDescribeFromId(_str[0]), _str[1]));
				break;

			//SignUp World
			//报名赛第几
			case protocol.RankType.SignUp_World:

				SetTrackContent(string.Format(text2, MultilingualManager.Instance.GetTextDescribeFromId(_str[0]), _str[1]));
				break;

			//Training World
			//训练场剩余小时 
			case protocol.RankType.Training_World:

				SetTrackContent(string.Format(text6, GameManager.Instance.GetGameName(MultilingualManager.Instance.GetTextDescribeFromId(_str[0])), _str[1]));
				break;

			//College World
			//大学排名
			case protocol.RankType.College_World:

				SetTrackContent(string.Format(text4, _infoContent));
				break;

			//Appellation world
			//称谓排名
			case protocol.RankType.Appellation_World:

				SetTrackContent(string.Format(text5, _infoContent));
				break;

			// Other rank types leave trackContent unchanged.
			default:
				break;
		}
	}
}
