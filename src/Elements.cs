/// <summary>
/// Material indices, the order of GSD.ALS_LIST_BUFF slots 0-5 (and of MAT_IMGLIST and the
/// material labels): 0 grass, 1 wood, 2 cloth, 3 iron, 4 stone, 5 soul. AllSellBtnScript casts these
/// to int to pick the slot a sold item's material goes to.
/// </summary>
public enum Elements
{
	GR = 0,		//草
	WD = 1,		//木
	CL = 2,		//布
	IR = 3,		//鉄
	KIKUMU = 4,	//石（英字の略称が付かない残りの一つ）
	SO = 5,		//魂 (soul)
}
