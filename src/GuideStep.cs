/// <summary>
/// The steps of the new-player guide. NewGuideManager casts the guide config ID straight to this
/// type, so Guide_N is step N of the guide config.
/// </summary>
public enum GuideStep
{
    Guide_0 = 0,
    Guide_1 = 1,
    Guide_2 = 2,
    Guide_3 = 3,
    Guide_4 = 4,
    Guide_5 = 5,
    Guide_6 = 6,
    Guide_7 = 7,
    Guide_8 = 8,
    Guide_9 = 9,
    Guide_10 = 10,
    Guide_11 = 11,
    Guide_12 = 12,
    Guide_13 = 13,
    Guide_14 = 14,
    Guide_15 = 15,
    Guide_16 = 16,
    Guide_17 = 17,
    Guide_18 = 18,
    Guide_19 = 19,
    Guide_20 = 20
}
