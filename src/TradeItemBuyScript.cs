/*
 * Buys one trade item for materials. BuyItem first checks that the item's inventory has room. It
 * then takes NeedMaterialCount1 of material NeedElemNO1, but only if the player holds enough.
 * Finally it adds the item, refreshes the trade list, plays a sound and saves all three
 * inventories. Either failed check plays GSD.NotAudio and changes nothing.
 */
using UnityEngine;

public class TradeItemBuyScript : MonoBehaviour {

 	public int ElemUseFlg1 = 0;
	public int NeedElemNO1 = 0;
	public int NeedMaterialCount1 = 0;

 	public int ElemUseFlg2 = 0;
	public int NeedElemNO2 = 0;
	public int NeedMaterialCount2 = 0;

	public string ITEMID = string.Empty;
	public long ItemValue = 0;

	public void BuyItem()
	{
		bool KuCheck = false;
		// ITEM_ELEM picks the inventory to check: kinds 0 and 2 check their own inventory, and
		// kind 1 checks by the item's ITEM_EQ_ELEM. Any other kind leaves KuCheck false, so the
		// purchase fails.
		switch(GSD.ITEMDIC[ITEMID].ITEM_ELEM)
		{
			//0
			case 0:
				KuCheck = GSD.ITEM_INV_CHECK(0,0);
				break;
			//1
			case 1:
				KuCheck = GSD.ITEM_INV_CHECK(1,GSD.ITEMDIC[ITEMID].ITEM_EQ_ELEM);
				break;
			//2
			case 2:
				KuCheck = GSD.ITEM_INV_CHECK(2,0);
				break;
		}
		if(KuCheck)
		{
			bool CanBuy = false;
			// Material numbers 0 to 5 are grass, wood, cloth, iron, stone and soul. Each is
			// reduced only when enough is held, e.g. 12 wood with a cost of 5 leaves 7. Any other
			// number leaves CanBuy false.
			switch(NeedElemNO1)
			{
				//00
				case 0:
					if((int)PLAYER_C.PL_GRASS >= NeedMaterialCount1)
					{
						PLAYER_C.PL_GRASS -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//01
				case 1:
					if((int)PLAYER_C.PL_WOOD >= NeedMaterialCount1)
					{
						PLAYER_C.PL_WOOD -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//02
				case 2:
					if((int)PLAYER_C.PL_CLOTH >= NeedMaterialCount1)
					{
						PLAYER_C.PL_CLOTH -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//03
				case 3:
					if((int)PLAYER_C.PL_IRON >= NeedMaterialCount1)
					{
						PLAYER_C.PL_IRON -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//04
				case 4:
					if((int)PLAYER_C.PL_STONE >= NeedMaterialCount1)
					{
						PLAYER_C.PL_STONE -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//05
				case 5:
					if((int)PLAYER_C.PL_SOUL >= NeedMaterialCount1)
					{
						PLAYER_C.PL_SOUL -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
			}
			
			
			if(CanBuy)
			{
    
				// Equipment (kind 1) goes through ITEM_EQ_INV_ADD with all zero extra values;
				// other kinds add one unit through ITEM_INV_ADD.
				if(GSD.ITEMDIC[ITEMID].ITEM_ELEM == 1)
				{
					bool WEAPADD = GSD.ITEM_EQ_INV_ADD(ITEMID,0,0,0,0,0,0,0,0,false,false,0,0);
				}
				else
				{
					bool WEAPADD = GSD.ITEM_INV_ADD(ITEMID,1);
				}

				UnityEngine.GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();

				iTween.PunchScale(gameObject,iTween.Hash("x", .38f,"y", .38f,"delay", 0,"time", .2f));
				// Saves inventories 0, 1 and 2 whatever kind of item was bought.
				INVITEM_SAVE.INVSAVE(0);
				INVITEM_SAVE.INVSAVE(1);
				INVITEM_SAVE.INVSAVE(2);

			}
			else
			{
				GSD.NotAudio.Play();
			}
		}
		else
		{
				GSD.NotAudio.Play();
		}
	}
}
