/// <summary>
/// Page kinds for showRotationAds; Convert parses input names like lc.
/// </summary>
public enum AdsPageType
{
    none,
    menu,
    upgradeOrLevelSelection,
    lf,
    lc,
    prelf,
    ingame
}
