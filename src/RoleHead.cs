/*
 * Fills a player head widget: ShowHead pushes name, nickname, avatar, badge, sex icon and VIP
 * level into the assigned UI elements, renames the GameObject to the user id and activates it.
 * Each setter skips its element when the reference is unassigned.
 */
using UnityEngine;
using UnityEngine.UI;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class RoleHead : MonoBehaviour
{
	public Image Head;
	public Image Badge;
	public Image Sex;
	public Image vipIcon;
	public Image nullVipIcon;
	/// <summary>
	///  昵称文本
	/// </summary>
	public Text NickName;
	/// <summary>
	/// 名称文本
	/// </summary>
	public Text Name;
	/// <summary>
	/// Vip等级文本
	/// </summary>
	public Text Vip;

	/// <summary>
	/// 个性签名
	/// </summary>
	public Text signInuput;
	public void ShowHead(string name, int vip, string userid, string nickName, Sprite head, int level, int _sex)
	{
		SetName(name);
		SetNickName(nickName);
		SetHead(head);
		SetBadge(level);
		SetSex(_sex);
		SetVip(vip);
		this.gameObject.name = userid;
		this.gameObject.SetActive(true);
	}

	private void SetSex(int _sex)
	{
		if (Sex)
		{
			Sex.sprite = GetSexSprite(_sex);
		}
	}

	public void HideHead()
	{
		this.gameObject.SetActive(false);
	}

	void SetHead(Sprite _sprite)
	{
		if (Head)
		{
			Head.sprite = _sprite;
		}
	}

	void SetNickName(string name)
	{
		if (NickName)
		{
			// Passes 13 as the length limit to RuntimeTool.ReduceNickNameToLength.
			NickName.text = RuntimeTool.ReduceNickNameToLength(name, 13);
		}
	}

	void SetName(string name)
	{
		if (Name)
		{
			Name.text = name;
		}
	}

	void SetBadge(int BattleLevel)
	{
		if (Badge)
		{
            Badge.sprite = IconManager.Instance.GetIconSprite("0");
        }
	}

	public void SetVip(int _vip)
	{
		if (Vip)
		{
			// Level 0 clears the number and shows the empty VIP icon instead; any other level
			// shows its number with the VIP icon. The icons are toggled only when Vip is assigned.
			if (_vip == 0)
			{
                Vip.text = string.Empty;
                vipIcon.gameObject.SetActive(false);
                nullVipIcon.gameObject.SetActive(true);
            }
			else
			{
                Vip.text = _vip.ToString();
                vipIcon.gameObject.SetActive(true);
                nullVipIcon.gameObject.SetActive(false);
            }
		}
	}

	public Sprite GetSexSprite(int sexId)
	{
		/// 图片组成为“common_sex_” + sexId
		string name = "common_sex_" + sexId;
		return BundleManager.Instance.GetSprite(name, StartPage.SexAb);
	}

	public void GetSign(string sign)
	{
		if (signInuput != null)
		{
			// A null or empty signature shows a localized placeholder; otherwise a localized label
			// is joined to the signature with a full-width colon.
			if (string.IsNullOrEmpty(sign))
				signInuput.text = MultilingualManager.Instance.GetTextDescribeFromId("450100057");
			else
				signInuput.text = string.Format("{0}：{1}", MultilingualManager.Instance.GetTextDescribeFromId("450100016"), sign);
		}
	}
}
