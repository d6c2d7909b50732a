/// <summary>
/// The state of the phone login and registration flow. passwardCallBack, set by "forgot
/// password", is the same state as callBack, the password reset that follows the code check.
/// </summary>
public enum Status
{
    Login,
    Regist,
    phoneRegister,
    callBack,
    passwardCallBack = callBack
}
