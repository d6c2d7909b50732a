/// <summary>
/// The game server's HTTP addresses. Every URL is built from ipAndPort when it is read, so
/// changing ipAndPort points all of them at another server.
/// </summary>
public static class NetWorkConfigUtils
{
    /// <summary>
    /// The HTTP server, "http://host:port".
    /// </summary>
    public static string ipAndPort { get; set; } = "http://localhost:17653";

    public static string HttpCheckVersion { get { return ipAndPort + "/version/check"; } }

    public static string BundleInfoListUrl { get { return ipAndPort + "/bundle/list"; } }

    /// <summary>
    /// Prefix of a bundle file's download address; the file's path is appended.
    /// </summary>
    public static string BundleDownLoadUrl { get { return ipAndPort + "/bundle/file/"; } }

    /// <summary>
    /// Prefix of the APK download address; the APK's name is appended.
    /// </summary>
    public static string ApkDownLoadUrl { get; set; } = "https://oss.example/wlzg/apk/";

    public static string HttpLoginUrl { get { return ipAndPort + "/user/login"; } }

    public static string HttpRegisterUrl { get { return ipAndPort + "/user/register"; } }

    public static string HttpSendCodeUrl { get { return ipAndPort + "/user/sendCode"; } }

    public static string HttpverificationRegisterCodeUrl { get { return ipAndPort + "/user/verifyCode"; } }

    public static string HttpResetPasswordUrl { get { return ipAndPort + "/user/resetPassword"; } }
}
