/// <summary>
/// The slot of GSD.ALS_LIST_BUFF that sell-all credits an equipment kind's material to; slots 0-5
/// are 0 grass, 1 wood, 2 cloth, 3 iron, 4 stone, 5 soul. AllSellBtnScript picks the name by kind
/// (0 WD, 1 IR, 2 CL, 3 GR, 4 SO, 5 KIKUMU), so each kind gives the material that selling it
/// alone gives: 0 iron, 1 stone, 2 wood, 3 grass, 4 cloth, 5 soul.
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
