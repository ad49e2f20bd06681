/*
 * Copies four player GameObject references and five integer totals from each of twenty level
 * components into public static fields, so any code can read them through the class name without
 * holding a reference to this component. Awake copies all twenty levels. Start repeats the copy
 * for levels 1 to 19 after every Awake in the scene has run, so it picks up values the level
 * components set in their own Awake. Fields are addressed by an encoded level index rather than by
 * arrays, as the field comments below spell out. Because the fields are static, a second
 * Level_Design in the scene overwrites whatever the first one stored.
 */
using UnityEngine;

public class Level_Design : MonoBehaviour {

	/// <summary>
	/// Inspector references to the components for levels 1 to 10; each is read for pl1 to pl4,
	/// total_enemies and total_pl1 to total_pl4. An unassigned one throws on its first read, which
	/// ends Awake or Start at that level and leaves the later levels' statics unset by that method.
	/// </summary>
	public level1 lvl1;
	public level2 lvl2;
	public level3 lvl3;
	public level4 lvl4;
	public level5 lvl5;
	public level6 lvl6;
	public level7 lvl7;
	public level8 lvl8;
	public level9 lvl9;
	public level10 lvl10;
	
	/// <summary>
	/// References for levels 11 to 20, read the same way, except that lvl20.total_enemies is never
	/// read and lvl20 is read only in Awake.
	/// </summary>
	public level11 lvl11;
	public level12 lvl12;
	public level13 lvl13;
	public level14 lvl14;
	public level15 lvl15;
	public level16 lvl16;
	public level17 lvl17;
	public level18 lvl18;
	public level19 lvl19;
	public level20 lvl20;

	/// <summary>
	/// Player objects for levels 1 to 9 are named pl, then the level digit, then the slot digit 1
	/// to 4, copied from that level's pl1 to pl4; for example pl32 holds lvl3.pl2. They hold the
	/// same object references, not copies, so changes to those objects show through here.
	/// </summary>
	public static GameObject pl11;
	public static GameObject pl12;
	public static GameObject pl13;
	public static GameObject pl14;

	public static GameObject pl21;
	public static GameObject pl22;
	public static GameObject pl23;
	public static GameObject pl24;
	
	public static GameObject pl31;
	public static GameObject pl32;
	public static GameObject pl33;
	public static GameObject pl34;
	
	public static GameObject pl41;
	public static GameObject pl42;
	public static GameObject pl43;
	public static GameObject pl44;
	
	public static GameObject pl51;
	public static GameObject pl52;
	public static GameObject pl53;
	public static GameObject pl54;
	
	public static GameObject pl61;
	public static GameObject pl62;
	public static GameObject pl63;
	public static GameObject pl64;
	
	public static GameObject pl71;
	public static GameObject pl72;
	public static GameObject pl73;
	public static GameObject pl74;
	
	public static GameObject pl81;
	public static GameObject pl82;
	public static GameObject pl83;
	public static GameObject pl84;
	
	public static GameObject pl91;
	public static GameObject pl92;
	public static GameObject pl93;
	public static GameObject pl94;
	
	/// <summary>
	/// Level 10 breaks the pattern: plx1 to plx4 hold lvl10.pl1 to pl4. Do not confuse them with
	/// plx11 to plx14, which belong to level 11.
	/// </summary>
	public static GameObject plx1;
	public static GameObject plx2;
	public static GameObject plx3;
	public static GameObject plx4;
	
	/// <summary>
	/// Levels 11 to 19 use plx, then the level minus 10, then the slot; for level 15 that gives
	/// plx51 to plx54, filled from lvl15.pl1 to pl4.
	/// </summary>
	public static GameObject plx11;
	public static GameObject plx12;
	public static GameObject plx13;
	public static GameObject plx14;
	
	public static GameObject plx21;
	public static GameObject plx22;
	public static GameObject plx23;
	public static GameObject plx24;
	
	public static GameObject plx31;
	public static GameObject plx32;
	public static GameObject plx33;
	public static GameObject plx34;
	
	public static GameObject plx41;
	public static GameObject plx42;
	public static GameObject plx43;
	public static GameObject plx44;
	
	public static GameObject plx51;
	public static GameObject plx52;
	public static GameObject plx53;
	public static GameObject plx54;
	
	public static GameObject plx61;
	public static GameObject plx62;
	public static GameObject plx63;
	public static GameObject plx64;
	
	public static GameObject plx71;
	public static GameObject plx72;
	public static GameObject plx73;
	public static GameObject plx74;
	
	public static GameObject plx81;
	public static GameObject plx82;
	public static GameObject plx83;
	public static GameObject plx84;
	
	public static GameObject plx91;
	public static GameObject plx92;
	public static GameObject plx93;
	public static GameObject plx94;
	
	/// <summary>
	/// Level 20 uses plxx plus the slot. These four are written only in Awake, so they keep
	/// whatever lvl20.pl1 to pl4 held at that time.
	/// </summary>
	public static GameObject plxx1;
	public static GameObject plxx2;
	public static GameObject plxx3;
	public static GameObject plxx4;

	/// <summary>
	/// Enemy totals copied from each level's total_enemies. Levels 1 to 9 use tot_en1 plus the
	/// level digit, so level 7 maps to tot_en17, and level 10 uses tot_en1X.
	/// </summary>
	public static int tot_en11;
	public static int tot_en12;
	public static int tot_en13;
	public static int tot_en14;
	public static int tot_en15;
	public static int tot_en16;
	public static int tot_en17;
	public static int tot_en18;
	public static int tot_en19;
	public static int tot_en1X;
	
	/// <summary>
	/// Levels 11 to 19 use tot_en2 plus the level minus 10, so level 13 maps to tot_en23. There is
	/// no field for level 20, and its enemy total is never copied.
	/// </summary>
	public static int tot_en21;
	public static int tot_en22;
	public static int tot_en23;
	public static int tot_en24;
	public static int tot_en25;
	public static int tot_en26;
	public static int tot_en27;
	public static int tot_en28;
	public static int tot_en29;
	
	//-----------
	public static int totp1_11;
	/// <summary>
	/// Per-level copies of total_pl1, named totp1_ plus the same level code as the enemy totals: 1
	/// then the digit for levels 1 to 9, 1X for 10, 2 then the level minus 10 for 11 to 19, and 2X
	/// for 20. For example totp1_26 holds lvl16.total_pl1.
	/// </summary>
	public static int totp1_12;
	public static int totp1_13;
	public static int totp1_14;
	public static int totp1_15;
	public static int totp1_16;
	public static int totp1_17;
	public static int totp1_18;
	public static int totp1_19;
	public static int totp1_1X;
	
	public static int totp1_21;
	public static int totp1_22;
	public static int totp1_23;
	public static int totp1_24;
	public static int totp1_25;
	public static int totp1_26;
	public static int totp1_27;
	public static int totp1_28;
	public static int totp1_29;
	public static int totp1_2X;
	
	//-----------
	public static int totp2_11;
	/// <summary>
	/// Copies of total_pl2 using the same level code, so totp2_1X holds lvl10.total_pl2.
	/// </summary>
	public static int totp2_12;
	public static int totp2_13;
	public static int totp2_14;
	public static int totp2_15;
	public static int totp2_16;
	public static int totp2_17;
	public static int totp2_18;
	public static int totp2_19;
	public static int totp2_1X;
	
	public static int totp2_21;
	public static int totp2_22;
	public static int totp2_23;
	public static int totp2_24;
	public static int totp2_25;
	public static int totp2_26;
	public static int totp2_27;
	public static int totp2_28;
	public static int totp2_29;
	public static int totp2_2X;
	
	//-----------
	public static int totp3_11;
	/// <summary>
	/// Copies of total_pl3; totp3_29 holds lvl19.total_pl3.
	/// </summary>
	public static int totp3_12;
	public static int totp3_13;
	public static int totp3_14;
	public static int totp3_15;
	public static int totp3_16;
	public static int totp3_17;
	public static int totp3_18;
	public static int totp3_19;
	public static int totp3_1X;
	
	public static int totp3_21;
	public static int totp3_22;
	public static int totp3_23;
	public static int totp3_24;
	public static int totp3_25;
	public static int totp3_26;
	public static int totp3_27;
	public static int totp3_28;
	public static int totp3_29;
	public static int totp3_2X;
	
	//-----------
	public static int totp4_11;
	/// <summary>
	/// Copies of total_pl4; totp4_2X holds lvl20.total_pl4 and, like all level 20 values, is set
	/// only in Awake.
	/// </summary>
	public static int totp4_12;
	public static int totp4_13;
	public static int totp4_14;
	public static int totp4_15;
	public static int totp4_16;
	public static int totp4_17;
	public static int totp4_18;
	public static int totp4_19;
	public static int totp4_1X;
	
	public static int totp4_21;
	public static int totp4_22;
	public static int totp4_23;
	public static int totp4_24;
	public static int totp4_25;
	public static int totp4_26;
	public static int totp4_27;
	public static int totp4_28;
	public static int totp4_29;
	public static int totp4_2X;
	
	//-----------
	void Awake(){
		
		
		//Level 1------------------------------------------------		
		pl11 = lvl1.pl1;
		pl12 = lvl1.pl2;
		pl13 = lvl1.pl3;
		pl14 = lvl1.pl4;
		
		// Awake fills the statics before any Start method in the scene runs, so Start code
		// elsewhere can read them. The ints are value copies: a later change to lvl1.total_enemies
		// reaches tot_en11 only when Start copies again, and this class copies nothing after
		// Start.
		tot_en11 = lvl1.total_enemies;
		totp1_11 = lvl1.total_pl1;
		totp2_11 = lvl1.total_pl2;
		totp3_11 = lvl1.total_pl3;
		totp4_11 = lvl1.total_pl4;
		
		
		//Level 2------------------------------------------------		
		pl21 = lvl2.pl1;
		pl22 = lvl2.pl2;
		pl23 = lvl2.pl3;
		pl24 = lvl2.pl4;
		
		// Level 2 follows the digit pattern: pl21 to pl24, tot_en12 and totp1_12 to totp4_12. The
		// integer fields put the group digit first and the level digit second, the reverse of the
		// pl names.
		tot_en12 = lvl2.total_enemies;
		totp1_12 = lvl2.total_pl1;
		totp2_12 = lvl2.total_pl2;
		totp3_12 = lvl2.total_pl3;
		totp4_12 = lvl2.total_pl4;
		
		//Level 3------------------------------------------------	
		pl31 = lvl3.pl1;
		pl32 = lvl3.pl2;
		pl33 = lvl3.pl3;
		pl34 = lvl3.pl4;
		
		tot_en13 = lvl3.total_enemies;

		totp1_13 = lvl3.total_pl1;
		totp2_13 = lvl3.total_pl2;
		totp3_13 = lvl3.total_pl3;
		totp4_13 = lvl3.total_pl4;
		
		//Level 4------------------------------------------------	
		pl41 = lvl4.pl1;
		pl42 = lvl4.pl2;
		pl43 = lvl4.pl3;
		pl44 = lvl4.pl4;
		
		tot_en14 = lvl4.total_enemies;

		totp1_14 = lvl4.total_pl1;
		totp2_14 = lvl4.total_pl2;
		totp3_14 = lvl4.total_pl3;
		totp4_14 = lvl4.total_pl4;
		
		//Level 5------------------------------------------------	
		pl51 = lvl5.pl1;
		pl52 = lvl5.pl2;
		pl53 = lvl5.pl3;
		pl54 = lvl5.pl4;
		
		// Level 5 maps to pl51 to pl54, tot_en15 and totp1_15 to totp4_15.
		tot_en15 = lvl5.total_enemies;
		
		totp1_15 = lvl5.total_pl1;
		totp2_15 = lvl5.total_pl2;
		totp3_15 = lvl5.total_pl3;
		totp4_15 = lvl5.total_pl4;
		
		//Level 6------------------------------------------------	
		pl61 = lvl6.pl1;
		pl62 = lvl6.pl2;
		pl63 = lvl6.pl3;
		pl64 = lvl6.pl4;
		
		tot_en16 = lvl6.total_enemies;
		
		totp1_16 = lvl6.total_pl1;
		totp2_16 = lvl6.total_pl2;
		totp3_16 = lvl6.total_pl3;
		totp4_16 = lvl6.total_pl4;
		
		//Level 7------------------------------------------------	
		pl71 = lvl7.pl1;
		pl72 = lvl7.pl2;
		pl73 = lvl7.pl3;
		pl74 = lvl7.pl4;
		
		tot_en17 = lvl7.total_enemies;
		
		totp1_17 = lvl7.total_pl1;
		totp2_17 = lvl7.total_pl2;
		totp3_17 = lvl7.total_pl3;
		totp4_17 = lvl7.total_pl4;
		
		//Level 8------------------------------------------------	
		pl81 = lvl8.pl1;
		pl82 = lvl8.pl2;
		pl83 = lvl8.pl3;
		pl84 = lvl8.pl4;
		
		tot_en18 = lvl8.total_enemies;
		
		totp1_18 = lvl8.total_pl1;
		totp2_18 = lvl8.total_pl2;
		totp3_18 = lvl8.total_pl3;
		totp4_18 = lvl8.total_pl4;
		
		
		//Level 9------------------------------------------------	
		pl91 = lvl9.pl1;
		pl92 = lvl9.pl2;
		pl93 = lvl9.pl3;
		pl94 = lvl9.pl4;
		
		tot_en19 = lvl9.total_enemies;
		
		totp1_19 = lvl9.total_pl1;
		totp2_19 = lvl9.total_pl2;
		totp3_19 = lvl9.total_pl3;
		totp4_19 = lvl9.total_pl4;
		
		
		//Level 10------------------------------------------------	
		plx1 = lvl10.pl1;
		plx2 = lvl10.pl2;
		plx3 = lvl10.pl3;
		plx4 = lvl10.pl4;
		
		// Level 10 is the last of the first group and takes the X suffix in every integer field,
		// tot_en1X and totp1_1X to totp4_1X, alongside the plx1 to plx4 objects.
		tot_en1X = lvl10.total_enemies;
		
		totp1_1X = lvl10.total_pl1;
		totp2_1X = lvl10.total_pl2;
		totp3_1X = lvl10.total_pl3;
		totp4_1X = lvl10.total_pl4;
		
		//Level 11------------------------------------------------	
		plx11 = lvl11.pl1;
		plx12 = lvl11.pl2;
		plx13 = lvl11.pl3;
		plx14 = lvl11.pl4;
		
		// Level 11 opens the second group: the integers switch to the 2 prefix (tot_en21, totp1_21
		// to totp4_21), while the objects use plx, then 1, then the slot.
		tot_en21 = lvl11.total_enemies;
		
		totp1_21 = lvl11.total_pl1;
		totp2_21 = lvl11.total_pl2;
		totp3_21 = lvl11.total_pl3;
		totp4_21 = lvl11.total_pl4;
		
		//Level 12------------------------------------------------	
		plx21 = lvl12.pl1;
		plx22 = lvl12.pl2;
		plx23 = lvl12.pl3;
		plx24 = lvl12.pl4;
		
		tot_en22 = lvl12.total_enemies;
		
		totp1_22 = lvl12.total_pl1;
		totp2_22 = lvl12.total_pl2;
		totp3_22 = lvl12.total_pl3;
		totp4_22 = lvl12.total_pl4;
		
		//Level 13------------------------------------------------	
		plx31 = lvl13.pl1;
		plx32 = lvl13.pl2;
		plx33 = lvl13.pl3;
		plx34 = lvl13.pl4;
		
		tot_en23 = lvl13.total_enemies;
		
		totp1_23 = lvl13.total_pl1;
		totp2_23 = lvl13.total_pl2;
		totp3_23 = lvl13.total_pl3;
		totp4_23 = lvl13.total_pl4;
		
		//Level 14------------------------------------------------	
		plx41 = lvl14.pl1;
		plx42 = lvl14.pl2;
		plx43 = lvl14.pl3;
		plx44 = lvl14.pl4;
		
		// Worked example for level 14: 14 minus 10 is 4, so the objects go to plx41 to plx44 and
		// the integers to tot_en24 and totp1_24 to totp4_24.
		tot_en24 = lvl14.total_enemies;
		
		totp1_24 = lvl14.total_pl1;
		totp2_24 = lvl14.total_pl2;
		totp3_24 = lvl14.total_pl3;
		totp4_24 = lvl14.total_pl4;
		
		//Level 15------------------------------------------------	
		plx51 = lvl15.pl1;
		plx52 = lvl15.pl2;
		plx53 = lvl15.pl3;
		plx54 = lvl15.pl4;
		
		tot_en25 = lvl15.total_enemies;
		
		totp1_25 = lvl15.total_pl1;
		totp2_25 = lvl15.total_pl2;
		totp3_25 = lvl15.total_pl3;
		totp4_25 = lvl15.total_pl4;
		
		//Level 16------------------------------------------------	
		plx61 = lvl16.pl1;
		plx62 = lvl16.pl2;
		plx63 = lvl16.pl3;
		plx64 = lvl16.pl4;
		
		tot_en26 = lvl16.total_enemies;
		
		totp1_26 = lvl16.total_pl1;
		totp2_26 = lvl16.total_pl2;
		totp3_26 = lvl16.total_pl3;
		totp4_26 = lvl16.total_pl4;
		
		//Level 17------------------------------------------------	
		plx71 = lvl17.pl1;
		plx72 = lvl17.pl2;
		plx73 = lvl17.pl3;
		plx74 = lvl17.pl4;
		
		tot_en27 = lvl17.total_enemies;
		
		totp1_27 = lvl17.total_pl1;
		totp2_27 = lvl17.total_pl2;
		totp3_27 = lvl17.total_pl3;
		totp4_27 = lvl17.total_pl4;
		
		//Level 18------------------------------------------------	
		plx81 = lvl18.pl1;
		plx82 = lvl18.pl2;
		plx83 = lvl18.pl3;
		plx84 = lvl18.pl4;
		
		tot_en28 = lvl18.total_enemies;
		
		totp1_28 = lvl18.total_pl1;
		totp2_28 = lvl18.total_pl2;
		totp3_28 = lvl18.total_pl3;
		totp4_28 = lvl18.total_pl4;
		
		//Level 19------------------------------------------------	
		plx91 = lvl19.pl1;
		plx92 = lvl19.pl2;
		plx93 = lvl19.pl3;
		plx94 = lvl19.pl4;
		
		// Level 19 is the last level with an enemy total, stored in tot_en29.
		tot_en29 = lvl19.total_enemies;
		
		totp1_29 = lvl19.total_pl1;
		totp2_29 = lvl19.total_pl2;
		totp3_29 = lvl19.total_pl3;
		totp4_29 = lvl19.total_pl4;
		
		//Level 20------------------------------------------------	
		plxx1 = lvl20.pl1;
		plxx2 = lvl20.pl2;
		plxx3 = lvl20.pl3;
		plxx4 = lvl20.pl4;
		
		// Level 20 copies no enemy total. Since Start stops at level 19, the plxx and 2X values
		// set here are final for this component.
		totp1_2X = lvl20.total_pl1;
		totp2_2X = lvl20.total_pl2;
		totp3_2X = lvl20.total_pl3;
		totp4_2X = lvl20.total_pl4;
		
	}
	
	
	
	/// <summary>
	/// Repeats the copy from Awake for levels 1 to 19, so after Start their statics match the level
	/// components as they are at that moment.
	/// </summary>
	void Start () {
		//Level 1------------------------------------------------		
		pl11 = lvl1.pl1;
		// Start runs after every Awake in the scene, so these reads see any values the level
		// components assigned in their own Awake. Fields unchanged since Awake are written again
		// with the same value.
		pl12 = lvl1.pl2;
		pl13 = lvl1.pl3;
		pl14 = lvl1.pl4;
		
		tot_en11 = lvl1.total_enemies;

		
		// As in Awake, an unassigned lvlN throws on its first read, and the levels after it keep
		// their Awake values.
		totp1_11 = lvl1.total_pl1;
		totp2_11 = lvl1.total_pl2;
		totp3_11 = lvl1.total_pl3;
		totp4_11 = lvl1.total_pl4;
		
		
		//Level 2------------------------------------------------		
		pl21 = lvl2.pl1;
		pl22 = lvl2.pl2;
		pl23 = lvl2.pl3;
		pl24 = lvl2.pl4;
		
		tot_en12 = lvl2.total_enemies;
		
		totp1_12 = lvl2.total_pl1;
		totp2_12 = lvl2.total_pl2;
		totp3_12 = lvl2.total_pl3;
		totp4_12 = lvl2.total_pl4;
		
		//Level 3------------------------------------------------	
		pl31 = lvl3.pl1;
		pl32 = lvl3.pl2;
		pl33 = lvl3.pl3;
		pl34 = lvl3.pl4;
		
		tot_en13 = lvl3.total_enemies;
		
		totp1_13 = lvl3.total_pl1;
		totp2_13 = lvl3.total_pl2;
		totp3_13 = lvl3.total_pl3;
		totp4_13 = lvl3.total_pl4;
		
		//Level 4------------------------------------------------	
		pl41 = lvl4.pl1;
		pl42 = lvl4.pl2;
		pl43 = lvl4.pl3;
		pl44 = lvl4.pl4;
		
		tot_en14 = lvl4.total_enemies;
		
		totp1_14 = lvl4.total_pl1;
		totp2_14 = lvl4.total_pl2;
		totp3_14 = lvl4.total_pl3;
		totp4_14 = lvl4.total_pl4;
		
		//Level 5------------------------------------------------	
		pl51 = lvl5.pl1;
		pl52 = lvl5.pl2;
		pl53 = lvl5.pl3;
		pl54 = lvl5.pl4;
		
		tot_en15 = lvl5.total_enemies;
		
		totp1_15 = lvl5.total_pl1;
		totp2_15 = lvl5.total_pl2;
		totp3_15 = lvl5.total_pl3;
		totp4_15 = lvl5.total_pl4;
		
		//Level 6------------------------------------------------	
		pl61 = lvl6.pl1;
		pl62 = lvl6.pl2;
		pl63 = lvl6.pl3;
		pl64 = lvl6.pl4;
		
		tot_en16 = lvl6.total_enemies;
		
		totp1_16 = lvl6.total_pl1;
		totp2_16 = lvl6.total_pl2;
		totp3_16 = lvl6.total_pl3;
		totp4_16 = lvl6.total_pl4;
		
		//Level 7------------------------------------------------	
		pl71 = lvl7.pl1;
		pl72 = lvl7.pl2;
		pl73 = lvl7.pl3;
		pl74 = lvl7.pl4;
		
		tot_en17 = lvl7.total_enemies;
		
		totp1_17 = lvl7.total_pl1;
		totp2_17 = lvl7.total_pl2;
		totp3_17 = lvl7.total_pl3;
		totp4_17 = lvl7.total_pl4;
		
		//Level 8------------------------------------------------	
		pl81 = lvl8.pl1;
		pl82 = lvl8.pl2;
		pl83 = lvl8.pl3;
		pl84 = lvl8.pl4;
		
		tot_en18 = lvl8.total_enemies;
		
		totp1_18 = lvl8.total_pl1;
		totp2_18 = lvl8.total_pl2;
		totp3_18 = lvl8.total_pl3;
		totp4_18 = lvl8.total_pl4;
		
		
		//Level 9------------------------------------------------	
		pl91 = lvl9.pl1;
		pl92 = lvl9.pl2;
		pl93 = lvl9.pl3;
		pl94 = lvl9.pl4;
		
		tot_en19 = lvl9.total_enemies;
		
		totp1_19 = lvl9.total_pl1;
		totp2_19 = lvl9.total_pl2;
		totp3_19 = lvl9.total_pl3;
		totp4_19 = lvl9.total_pl4;
		
		
		//Level 10------------------------------------------------	
		plx1 = lvl10.pl1;
		plx2 = lvl10.pl2;
		plx3 = lvl10.pl3;
		plx4 = lvl10.pl4;
		
		// Level 10 again maps to the X-suffixed integers and to plx1 to plx4.
		tot_en1X = lvl10.total_enemies;
		
		totp1_1X = lvl10.total_pl1;
		totp2_1X = lvl10.total_pl2;
		totp3_1X = lvl10.total_pl3;
		totp4_1X = lvl10.total_pl4;
		
		//Level 11------------------------------------------------	
		plx11 = lvl11.pl1;
		plx12 = lvl11.pl2;
		plx13 = lvl11.pl3;
		plx14 = lvl11.pl4;
		
		// Level 11 again switches the integers to the 2 prefix.
		tot_en21 = lvl11.total_enemies;
		
		totp1_21 = lvl11.total_pl1;
		totp2_21 = lvl11.total_pl2;
		totp3_21 = lvl11.total_pl3;
		totp4_21 = lvl11.total_pl4;
		
		//Level 12------------------------------------------------	
		plx21 = lvl12.pl1;
		plx22 = lvl12.pl2;
		plx23 = lvl12.pl3;
		plx24 = lvl12.pl4;
		
		tot_en22 = lvl12.total_enemies;
		
		totp1_22 = lvl12.total_pl1;
		totp2_22 = lvl12.total_pl2;
		totp3_22 = lvl12.total_pl3;
		totp4_22 = lvl12.total_pl4;
		
		//Level 13------------------------------------------------	
		plx31 = lvl13.pl1;
		plx32 = lvl13.pl2;
		plx33 = lvl13.pl3;
		plx34 = lvl13.pl4;
		
		tot_en23 = lvl13.total_enemies;
		
		totp1_23 = lvl13.total_pl1;
		totp2_23 = lvl13.total_pl2;
		totp3_23 = lvl13.total_pl3;
		totp4_23 = lvl13.total_pl4;
		
		//Level 14------------------------------------------------	
		plx41 = lvl14.pl1;
		plx42 = lvl14.pl2;
		plx43 = lvl14.pl3;
		plx44 = lvl14.pl4;
		
		tot_en24 = lvl14.total_enemies;
		
		totp1_24 = lvl14.total_pl1;
		totp2_24 = lvl14.total_pl2;
		totp3_24 = lvl14.total_pl3;
		totp4_24 = lvl14.total_pl4;
		
		//Level 15------------------------------------------------	
		plx51 = lvl15.pl1;
		plx52 = lvl15.pl2;
		plx53 = lvl15.pl3;
		plx54 = lvl15.pl4;
		
		tot_en25 = lvl15.total_enemies;
		
		totp1_25 = lvl15.total_pl1;
		totp2_25 = lvl15.total_pl2;
		totp3_25 = lvl15.total_pl3;
		totp4_25 = lvl15.total_pl4;
		
		//Level 16------------------------------------------------	
		plx61 = lvl16.pl1;
		plx62 = lvl16.pl2;
		plx63 = lvl16.pl3;
		plx64 = lvl16.pl4;
		
		tot_en26 = lvl16.total_enemies;
		
		totp1_26 = lvl16.total_pl1;
		totp2_26 = lvl16.total_pl2;
		totp3_26 = lvl16.total_pl3;
		totp4_26 = lvl16.total_pl4;
		
		//Level 17------------------------------------------------	
		plx71 = lvl17.pl1;
		plx72 = lvl17.pl2;
		plx73 = lvl17.pl3;
		plx74 = lvl17.pl4;
		
		tot_en27 = lvl17.total_enemies;
		
		totp1_27 = lvl17.total_pl1;
		totp2_27 = lvl17.total_pl2;
		totp3_27 = lvl17.total_pl3;
		totp4_27 = lvl17.total_pl4;
		
		//Level 18------------------------------------------------	
		plx81 = lvl18.pl1;
		plx82 = lvl18.pl2;
		plx83 = lvl18.pl3;
		plx84 = lvl18.pl4;
		
		tot_en28 = lvl18.total_enemies;
		
		totp1_28 = lvl18.total_pl1;
		totp2_28 = lvl18.total_pl2;
		totp3_28 = lvl18.total_pl3;
		totp4_28 = lvl18.total_pl4;
		
		//Level 19------------------------------------------------	
		plx91 = lvl19.pl1;
		plx92 = lvl19.pl2;
		plx93 = lvl19.pl3;
		plx94 = lvl19.pl4;
		
		tot_en29 = lvl19.total_enemies;
		
		// This is the last block: level 20 is not re-read, so plxx1 to plxx4 and totp1_2X to
		// totp4_2X keep the values from Awake.
		totp1_29 = lvl19.total_pl1;
		totp2_29 = lvl19.total_pl2;
		totp3_29 = lvl19.total_pl3;
		totp4_29 = lvl19.total_pl4;
	}
	

}
