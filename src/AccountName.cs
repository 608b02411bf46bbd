/// <summary>
/// The publisher account whose page TsAdsManager.LoadMoreFun opens, by member name.
/// </summary>
public enum AccountName
{
	JalvaNex,
	DorralorStudio,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
