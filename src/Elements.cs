/// <summary>
/// The slot of GSD.ALS_LIST_BUFF (0 grass, 1 wood, 2 cloth, 3 iron, 4 stone, 5 soul) that sell-all
/// credits the material of the equipment kind that AllSellBtnScript names by each value.
/// </summary>
public enum Elements
{
	GR = 0,
	CL = 1,
	SO = 2,
	WD = 3,
	IR = 4,
	KIKUMU = 5,
}
