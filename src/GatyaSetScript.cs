/*
 * Fills the gacha pools held in GSD: each of the ten R1_G1 to R3_G3 lists is recreated empty and
 * then loaded with a fixed set of four-digit ID strings, kept in the order they are added. The
 * method has no inputs and no branches, so every call yields the same contents. Pools with a
 * higher R number mostly contain the lower one: R1_G2 is wholly inside R2_G2, which is wholly
 * inside R3_G2, and R3_G1 holds all of R2_G1 except 0053. Code that reads these lists sees only
 * what the last call to GATYA_SET put in them.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Static, so GATYA_SET is called through the class name and keeps no state of its own; all results
/// live in the GSD fields.
/// </summary>
public static class GatyaSetScript//静的クラス
{

	/// <summary>
	/// Must run before anything reads the R*_G* lists. Calling it again rebuilds them from scratch
	/// rather than appending, so repeated calls never duplicate IDs.
	/// </summary>
	public static void GATYA_SET ()
	{
		// Each list is replaced with a new instance, not cleared: code that kept a reference to an
		// earlier list keeps the old contents, and only reads through GSD see the new ones. Only
		// R1 gets a fourth (G4) list here.
		GSD.R1_G1 = new List<string> ();
		GSD.R1_G2 = new List<string> ();
		GSD.R1_G3 = new List<string> ();
		GSD.R1_G4 = new List<string> ();
		GSD.R2_G1 = new List<string> ();
		GSD.R2_G2 = new List<string> ();
		GSD.R2_G3 = new List<string> ();
		GSD.R3_G1 = new List<string> ();
		GSD.R3_G2 = new List<string> ();
		GSD.R3_G3 = new List<string> ();

////////////-----R1ガチャG1-----//////////
		GSD.R1_G1.Add ("0050");
		// R1_G1 ends up with 20 IDs: 0050 to 0060, 0090 to 0092 and 3000 to 3005. IDs are
		// zero-padded strings, so a lookup must use the same four-character form; "50" would not
		// match "0050".
		GSD.R1_G1.Add ("0051");
		GSD.R1_G1.Add ("0052");
		GSD.R1_G1.Add ("0053");
		GSD.R1_G1.Add ("0054");
		GSD.R1_G1.Add ("0055");
		GSD.R1_G1.Add ("0056");
		GSD.R1_G1.Add ("0057");
		GSD.R1_G1.Add ("0058");
		GSD.R1_G1.Add ("0059");
		GSD.R1_G1.Add ("0060");
		GSD.R1_G1.Add ("0090");
		GSD.R1_G1.Add ("0091");
		GSD.R1_G1.Add ("0092");
		GSD.R1_G1.Add ("3000");
		GSD.R1_G1.Add ("3001");
		GSD.R1_G1.Add ("3002");
		GSD.R1_G1.Add ("3003");
		GSD.R1_G1.Add ("3004");
		GSD.R1_G1.Add ("3005");


////////////-----R2ガチャG1-----//////////
		GSD.R2_G1.Add ("0053");
		// R2_G1 holds 32 IDs. Compared with R1_G1 it drops 0050 to 0052, extends the 00xx run up
		// to 0073 and adds 0093 and 0096; the 3000 to 3005 block is shared by all three G1 pools.
		GSD.R2_G1.Add ("0054");
		GSD.R2_G1.Add ("0055");
		GSD.R2_G1.Add ("0056");
		GSD.R2_G1.Add ("0057");
		GSD.R2_G1.Add ("0058");
		GSD.R2_G1.Add ("0059");
		GSD.R2_G1.Add ("0060");
		GSD.R2_G1.Add ("0061");
		GSD.R2_G1.Add ("0062");
		GSD.R2_G1.Add ("0063");
		GSD.R2_G1.Add ("0064");
		GSD.R2_G1.Add ("0065");
		GSD.R2_G1.Add ("0066");
		GSD.R2_G1.Add ("0067");
		GSD.R2_G1.Add ("0068");
		GSD.R2_G1.Add ("0069");
		GSD.R2_G1.Add ("0070");
		GSD.R2_G1.Add ("0071");
		GSD.R2_G1.Add ("0073");
		// 0073 is added ahead of 0072, so this list is not in strict ascending order; code that
		// reads it by index gets them in this order.
		GSD.R2_G1.Add ("0072");
		GSD.R2_G1.Add ("0090");
		GSD.R2_G1.Add ("0091");
		GSD.R2_G1.Add ("0092");
		GSD.R2_G1.Add ("0093");
		GSD.R2_G1.Add ("0096");
		GSD.R2_G1.Add ("3000");
		GSD.R2_G1.Add ("3001");
		GSD.R2_G1.Add ("3002");
		GSD.R2_G1.Add ("3003");
		GSD.R2_G1.Add ("3004");
		GSD.R2_G1.Add ("3005");

////////////-----R3ガチャG1-----//////////
		GSD.R3_G1.Add ("0054");
		// R3_G1 holds 45 IDs: 0054 to 0085, 0090 to 0096 and 3000 to 3005. Against R2_G1 it loses
		// 0053 and gains the rest of these ranges.
		GSD.R3_G1.Add ("0055");
		GSD.R3_G1.Add ("0056");
		GSD.R3_G1.Add ("0057");
		GSD.R3_G1.Add ("0058");
		GSD.R3_G1.Add ("0059");
		GSD.R3_G1.Add ("0060");
		GSD.R3_G1.Add ("0061");
		GSD.R3_G1.Add ("0062");
		GSD.R3_G1.Add ("0063");
		GSD.R3_G1.Add ("0064");
		GSD.R3_G1.Add ("0065");
		GSD.R3_G1.Add ("0066");
		GSD.R3_G1.Add ("0067");
		GSD.R3_G1.Add ("0068");
		GSD.R3_G1.Add ("0069");
		GSD.R3_G1.Add ("0070");
		GSD.R3_G1.Add ("0071");
		GSD.R3_G1.Add ("0072");
		GSD.R3_G1.Add ("0073");
		GSD.R3_G1.Add ("0074");
		GSD.R3_G1.Add ("0075");
		GSD.R3_G1.Add ("0076");
		GSD.R3_G1.Add ("0077");
		GSD.R3_G1.Add ("0078");
		GSD.R3_G1.Add ("0079");
		GSD.R3_G1.Add ("0080");
		GSD.R3_G1.Add ("0081");
		GSD.R3_G1.Add ("0082");
		GSD.R3_G1.Add ("0083");
		GSD.R3_G1.Add ("0084");
		GSD.R3_G1.Add ("0085");
		GSD.R3_G1.Add ("0090");
		GSD.R3_G1.Add ("0091");
		GSD.R3_G1.Add ("0092");
		GSD.R3_G1.Add ("0093");
		GSD.R3_G1.Add ("0094");
		GSD.R3_G1.Add ("0095");
		GSD.R3_G1.Add ("0096");
		GSD.R3_G1.Add ("3000");
		GSD.R3_G1.Add ("3001");
		GSD.R3_G1.Add ("3002");
		GSD.R3_G1.Add ("3003");
		GSD.R3_G1.Add ("3004");
		GSD.R3_G1.Add ("3005");




////////////-----R1ガチャG2-----//////////
		GSD.R1_G2.Add ("0101");
		// R1_G2 holds 39 IDs in eight runs: 0101 to 0108, 3500 to 3504, 4500 to 4504, 0150 to
		// 0156, 0160 and 0161, 0200 to 0205, 0250 to 0252, and 0300 to 0302. Runs are grouped by
		// block rather than sorted, so the 3500 and 4500 IDs sit between 0108 and 0150.
		GSD.R1_G2.Add ("0102");
		GSD.R1_G2.Add ("0103");
		GSD.R1_G2.Add ("0104");
		GSD.R1_G2.Add ("0105");
		GSD.R1_G2.Add ("0106");
		GSD.R1_G2.Add ("0107");
		GSD.R1_G2.Add ("0108");
		GSD.R1_G2.Add ("3500");
		GSD.R1_G2.Add ("3501");
		GSD.R1_G2.Add ("3502");
		GSD.R1_G2.Add ("3503");
		GSD.R1_G2.Add ("3504");
		GSD.R1_G2.Add ("4500");
		GSD.R1_G2.Add ("4501");
		GSD.R1_G2.Add ("4502");
		GSD.R1_G2.Add ("4503");
		GSD.R1_G2.Add ("4504");
		GSD.R1_G2.Add ("0150");
		GSD.R1_G2.Add ("0151");
		GSD.R1_G2.Add ("0152");
		GSD.R1_G2.Add ("0153");
		GSD.R1_G2.Add ("0154");
		GSD.R1_G2.Add ("0155");
		GSD.R1_G2.Add ("0156");
		GSD.R1_G2.Add ("0160");
		GSD.R1_G2.Add ("0161");
		GSD.R1_G2.Add ("0200");
		GSD.R1_G2.Add ("0201");
		GSD.R1_G2.Add ("0202");
		GSD.R1_G2.Add ("0203");
		GSD.R1_G2.Add ("0204");
		GSD.R1_G2.Add ("0205");
		GSD.R1_G2.Add ("0250");
		GSD.R1_G2.Add ("0251");
		GSD.R1_G2.Add ("0252");
		GSD.R1_G2.Add ("0300");
		GSD.R1_G2.Add ("0301");
		GSD.R1_G2.Add ("0302");


////////////-----R2ガチャG2-----//////////

		GSD.R2_G2.Add ("0101");
		// R2_G2 holds 83 IDs and contains every entry of R1_G2. It adds a 4000 to 4004 run that
		// R1_G2 lacks and lengthens most other runs, for example 0101 to 0113 instead of 0101 to
		// 0108.
		GSD.R2_G2.Add ("0102");
		GSD.R2_G2.Add ("0103");
		GSD.R2_G2.Add ("0104");
		GSD.R2_G2.Add ("0105");
		GSD.R2_G2.Add ("0106");
		GSD.R2_G2.Add ("0107");
		GSD.R2_G2.Add ("0108");
		GSD.R2_G2.Add ("0109");
		GSD.R2_G2.Add ("0110");
		GSD.R2_G2.Add ("0111");
		GSD.R2_G2.Add ("0112");
		GSD.R2_G2.Add ("0113");
		GSD.R2_G2.Add ("0120");
		GSD.R2_G2.Add ("0121");
		GSD.R2_G2.Add ("0130");
		GSD.R2_G2.Add ("0131");
		GSD.R2_G2.Add ("0140");
		GSD.R2_G2.Add ("3500");
		GSD.R2_G2.Add ("3501");
		GSD.R2_G2.Add ("3502");
		GSD.R2_G2.Add ("3503");
		GSD.R2_G2.Add ("3504");
		GSD.R2_G2.Add ("4000");
		GSD.R2_G2.Add ("4001");
		GSD.R2_G2.Add ("4002");
		GSD.R2_G2.Add ("4003");
		GSD.R2_G2.Add ("4004");
		GSD.R2_G2.Add ("4500");
		GSD.R2_G2.Add ("4501");
		GSD.R2_G2.Add ("4502");
		GSD.R2_G2.Add ("4503");
		GSD.R2_G2.Add ("4504");
		GSD.R2_G2.Add ("0150");
		GSD.R2_G2.Add ("0151");
		GSD.R2_G2.Add ("0152");
		GSD.R2_G2.Add ("0153");
		GSD.R2_G2.Add ("0154");
		GSD.R2_G2.Add ("0155");
		GSD.R2_G2.Add ("0156");
		GSD.R2_G2.Add ("0160");
		GSD.R2_G2.Add ("0161");
		GSD.R2_G2.Add ("0162");
		GSD.R2_G2.Add ("0163");
		GSD.R2_G2.Add ("0164");
		GSD.R2_G2.Add ("0165");
		GSD.R2_G2.Add ("0170");
		GSD.R2_G2.Add ("0172");
		GSD.R2_G2.Add ("0173");
		GSD.R2_G2.Add ("0200");
		GSD.R2_G2.Add ("0201");
		GSD.R2_G2.Add ("0202");
		GSD.R2_G2.Add ("0203");
		GSD.R2_G2.Add ("0204");
		GSD.R2_G2.Add ("0205");
		GSD.R2_G2.Add ("0206");
		GSD.R2_G2.Add ("0207");
		GSD.R2_G2.Add ("0210");
		GSD.R2_G2.Add ("0211");
		GSD.R2_G2.Add ("0220");
		GSD.R2_G2.Add ("0221");
		GSD.R2_G2.Add ("0222");
		GSD.R2_G2.Add ("0250");
		GSD.R2_G2.Add ("0251");
		GSD.R2_G2.Add ("0252");
		GSD.R2_G2.Add ("0253");
		GSD.R2_G2.Add ("0260");
		GSD.R2_G2.Add ("0270");
		GSD.R2_G2.Add ("0271");
		GSD.R2_G2.Add ("0272");
		GSD.R2_G2.Add ("0273");
		GSD.R2_G2.Add ("0274");
		GSD.R2_G2.Add ("0300");
		GSD.R2_G2.Add ("0301");
		GSD.R2_G2.Add ("0302");
		GSD.R2_G2.Add ("0303");
		GSD.R2_G2.Add ("0304");
		GSD.R2_G2.Add ("0305");
		GSD.R2_G2.Add ("0306");
		GSD.R2_G2.Add ("0310");
		GSD.R2_G2.Add ("0311");
		GSD.R2_G2.Add ("0312");
		GSD.R2_G2.Add ("0313");



////////////-----R3ガチャG2-----//////////

		GSD.R3_G2.Add ("0101");
		// R3_G2 holds 99 IDs: all 83 of R2_G2 plus exactly these 16: 0141 to 0143, 0174, 0175,
		// 0212, 0223, 0224, 0254 to 0256, 0261, 0262, 0280, 0281 and 0314.
		GSD.R3_G2.Add ("0102");
		GSD.R3_G2.Add ("0103");
		GSD.R3_G2.Add ("0104");
		GSD.R3_G2.Add ("0105");
		GSD.R3_G2.Add ("0106");
		GSD.R3_G2.Add ("0107");
		GSD.R3_G2.Add ("0108");
		GSD.R3_G2.Add ("0109");
		GSD.R3_G2.Add ("0110");
		GSD.R3_G2.Add ("0111");
		GSD.R3_G2.Add ("0112");
		GSD.R3_G2.Add ("0113");
		GSD.R3_G2.Add ("0120");
		GSD.R3_G2.Add ("0121");
		GSD.R3_G2.Add ("0130");
		GSD.R3_G2.Add ("0131");
		GSD.R3_G2.Add ("0140");
		GSD.R3_G2.Add ("0141");
		GSD.R3_G2.Add ("0142");
		GSD.R3_G2.Add ("0143");
		GSD.R3_G2.Add ("3500");
		GSD.R3_G2.Add ("3501");
		GSD.R3_G2.Add ("3502");
		GSD.R3_G2.Add ("3503");
		GSD.R3_G2.Add ("3504");
		GSD.R3_G2.Add ("4000");
		GSD.R3_G2.Add ("4001");
		GSD.R3_G2.Add ("4002");
		GSD.R3_G2.Add ("4003");
		GSD.R3_G2.Add ("4004");
		GSD.R3_G2.Add ("4500");
		GSD.R3_G2.Add ("4501");
		GSD.R3_G2.Add ("4502");
		GSD.R3_G2.Add ("4503");
		GSD.R3_G2.Add ("4504");
		GSD.R3_G2.Add ("0150");
		GSD.R3_G2.Add ("0151");
		GSD.R3_G2.Add ("0152");
		GSD.R3_G2.Add ("0153");
		GSD.R3_G2.Add ("0154");
		GSD.R3_G2.Add ("0155");
		GSD.R3_G2.Add ("0156");
		GSD.R3_G2.Add ("0160");
		GSD.R3_G2.Add ("0161");
		GSD.R3_G2.Add ("0162");
		GSD.R3_G2.Add ("0163");
		GSD.R3_G2.Add ("0164");
		GSD.R3_G2.Add ("0165");
		GSD.R3_G2.Add ("0170");
		GSD.R3_G2.Add ("0172");
		GSD.R3_G2.Add ("0173");
		GSD.R3_G2.Add ("0174");
		GSD.R3_G2.Add ("0175");
		GSD.R3_G2.Add ("0200");
		GSD.R3_G2.Add ("0201");
		GSD.R3_G2.Add ("0202");
		GSD.R3_G2.Add ("0203");
		GSD.R3_G2.Add ("0204");
		GSD.R3_G2.Add ("0205");
		GSD.R3_G2.Add ("0206");
		GSD.R3_G2.Add ("0207");
		GSD.R3_G2.Add ("0210");
		GSD.R3_G2.Add ("0211");
		GSD.R3_G2.Add ("0212");
		GSD.R3_G2.Add ("0220");
		GSD.R3_G2.Add ("0221");
		GSD.R3_G2.Add ("0222");
		GSD.R3_G2.Add ("0223");
		GSD.R3_G2.Add ("0224");
		GSD.R3_G2.Add ("0250");
		GSD.R3_G2.Add ("0251");
		GSD.R3_G2.Add ("0252");
		GSD.R3_G2.Add ("0253");
		GSD.R3_G2.Add ("0254");
		GSD.R3_G2.Add ("0255");
		GSD.R3_G2.Add ("0256");
		GSD.R3_G2.Add ("0260");
		GSD.R3_G2.Add ("0261");
		GSD.R3_G2.Add ("0262");
		GSD.R3_G2.Add ("0270");
		GSD.R3_G2.Add ("0271");
		GSD.R3_G2.Add ("0272");
		GSD.R3_G2.Add ("0273");
		GSD.R3_G2.Add ("0274");
		GSD.R3_G2.Add ("0280");
		GSD.R3_G2.Add ("0281");
		GSD.R3_G2.Add ("0300");
		GSD.R3_G2.Add ("0301");
		GSD.R3_G2.Add ("0302");
		GSD.R3_G2.Add ("0303");
		GSD.R3_G2.Add ("0304");
		GSD.R3_G2.Add ("0305");
		GSD.R3_G2.Add ("0306");
		GSD.R3_G2.Add ("0310");
		GSD.R3_G2.Add ("0311");
		GSD.R3_G2.Add ("0312");
		GSD.R3_G2.Add ("0313");
		GSD.R3_G2.Add ("0314");


////////////-----R1ガチャG3-----//////////

		GSD.R1_G3.Add ("0008");
		// R1_G3 is the smallest pool, with two IDs that no other list in this method contains.
		GSD.R1_G3.Add ("0009");


////////////-----R1ガチャG4-----//////////

		GSD.R1_G4.Add ("1004");
		// R1_G4 holds five IDs. Four of them, 1004, 1005, 1006 and 1008, also open R2_G3 and
		// R3_G3, while 0018 appears only here.
		GSD.R1_G4.Add ("1005");
		GSD.R1_G4.Add ("1006");
		GSD.R1_G4.Add ("1008");
		GSD.R1_G4.Add ("0018");


////////////-----R2ガチャG3-----//////////

		GSD.R2_G3.Add ("1004");
		// R2_G3 and R3_G3 get the same six IDs in the same order: 1004 to 1008 without 1007, then
		// 1010 and 1011.
		GSD.R2_G3.Add ("1005");
		GSD.R2_G3.Add ("1006");
		GSD.R2_G3.Add ("1008");
		GSD.R2_G3.Add ("1010");
		GSD.R2_G3.Add ("1011");


////////////-----R3ガチャG3-----//////////

		GSD.R3_G3.Add ("1004");
		// Same entries as R2_G3, but the two are separate list instances, so editing one block
		// here does not change the other.
		GSD.R3_G3.Add ("1005");
		GSD.R3_G3.Add ("1006");
		GSD.R3_G3.Add ("1008");
		GSD.R3_G3.Add ("1010");
		GSD.R3_G3.Add ("1011");

	}
}
