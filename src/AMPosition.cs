/// <summary>
/// Where TsAdsManager puts the AdMob banner; it compares the member name with "Top".
/// </summary>
public enum AMPosition
{
	Top,
	Bottom
}
