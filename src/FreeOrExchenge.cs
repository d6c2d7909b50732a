/// <summary>
/// The panel the physical power node opens on. ReceivedFreePower is the default.
/// </summary>
public enum FreeOrExchenge
{
    ReceivedFreePower,
    PowerExchenge
}
