/// <summary>
/// 每天第一次启动时的欢迎界面，用 btnClose 关闭
/// </summary>
public class WelcomeNode : Node
{
    public override void Init()
    {
        base.Init();
        // 当天只欢迎一次：MainPage 每次重新创建（如退出游戏后）都会检查这个标记
        UserInfoModel.Instance.isTodayFirstStart = false;
    }
}
