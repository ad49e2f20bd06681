/*
 * Holds per-enemy speed, damage, bullet range and spawn count values for other scripts to read.
 * Most of the numbers come from the inspector, and two methods adjust some of them. Start runs
 * once and, for any world other than 3, patches the level-mode fields (those without a 1 suffix)
 * according to the saved level number. en_powers_survival is public and is not called in this
 * class. Given a wave number, it adds that wave's increments to the survival fields (suffix 1), so
 * each result depends on the inspector value and on every earlier call. Neither method touches the
 * other method's set of fields.
 */
using UnityEngine;

public class Enemy_Powers : MonoBehaviour {


    //for the general assessement . collecting powers for the plants according to level.


  //index for W1L2
    public float smush_speed;
    public float smush_Damage;

  
    //index for w1l3
    public float onion_speed;
    public float onion_Damage;

    //index for w1l4
    public float pumpkin_speed;
    public float pumpkin_Damage;

    //index for w1l7
    public float CJ_Speed;
    public float CJ_Damage;

    //index for w1l8
    public float DL_Speed;
    public float DL_Damage;

    //index for w1l9
    public float corn_Speed;
    public float corn_Damage;

    //index for w1l10
    public float Gobi_Speed;
    public float Gobi_Damage;

    //index for w1l11
    public float Heli_Speed;
    public float Heli_Damage;

    //index for w1l12
    public float M_Mush_Speed;
    public float M_Mush_Damage;

    //index for w1l13
    public float B_Mush_Speed;
    public float B_Mush_Damage;

    //initialisation for the powers to be used in different survival waves.

    //index for w1l2
    public float smush_Damage1;
    public float smush_speed1;

    

    //index for w1l3
    public float onion_speed1;
    public float onion_Damage1;

    //index for w1l7
    public float CJ_Speed1;
    public float CJ_Damage1;

    //index for w1l8
    public float DL_Speed1;
    public float DL_Damage1;

    //index for w1l9
    public float corn_Speed1;
    /// <summary>
    /// The B_corn pair is changed only by waves 16, 18, 19 and 20 of the survival method; the
    /// level-mode Start has no B_corn fields at all.
    /// </summary>
    public float B_corn_Speed1;
    public float corn_Damage1;
    public float B_corn_Damage1;

    //index for w1l10
    public float Gobi_Speed1;
    public float Gobi_Damage1;

    //index for w1l11
    public float Heli_Speed1;
    public float Heli_Damage1;

    //index for w1l13
    public float B_Mush_Speed1;
    public float B_Mush_Damage1;

    //index for w1l14
    public float tree_Speed1;
    public float tree_Damage1;
    /// <summary>
    /// Neither method here writes these ranges or the spawn counts below, so their values are
    /// whatever the inspector holds.
    /// </summary>
    public float gobiBullet_Range;
    public float HeliBullet_Range;
    public float cornBullet_Range;
    public float DLBullet_Range;
    public float CJBullet_Range;




    //Number of enemies to be spawned.


    //for W1L2
    public int smush_Shot;

    //for W1L3
    public int onion_Shot;

    //for W1L7
    public int CJ_Shot;

    //for W1L8
    public int DL_Shot;

    //for W1L9
    public int corn_Shot;

    //for W1L10
    public int Gobi_Shot;

    //for W1L11
    public int Heli_Shot;

    //for W1L12
    public int M_Mush_Shot;

    //for W1L13
    public int B_Mush_Shot;
    
    public Follow foll;

  //This function is used to set the default speed and damage for the enemies according to their levels
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved world the level
        // adjustments still run; only world 3 keeps every inspector value untouched.
        if (PlayerPrefs.GetInt("World") != 3)
        {
            // Levels with no case here (1 to 7, 9, 10, 23, anything above 30, and 0 when no level
            // is saved) keep the inspector values. Some cases assign a fixed number and others add
            // to the inspector value, so changing an inspector number only changes a level whose
            // case builds on it.
            switch (PlayerPrefs.GetInt("level"))
            {
                case 8:
                    CJ_Speed = 2.5f;
                    CJ_Damage = 2.5f;
                    break;

                case 11:
                    // Speed is fixed but damage is relative: an inspector Heli_Damage of 4 becomes
                    // 6 on level 11.
                    Heli_Speed = 7f;
                    Heli_Damage = Heli_Damage + 2;
                    break;

                case 12:
                    CJ_Speed = 2.5f;
                    smush_Damage = 3;
                    break;

                case 13:
                    Gobi_Speed = 3f;
                    Gobi_Damage = 5;
                    break;

                case 14:
                    Gobi_Speed = 4.5f;
                    Gobi_Damage = 8;
                    M_Mush_Speed = 6f;
                    M_Mush_Damage = 6;
                    break;

                case 15:
                    Gobi_Speed = 4f;
                    onion_speed = 2f;
                    break;

                case 16:
                    Gobi_Speed = 3.5f;
                    // Gobi_Speed is replaced outright, while Gobi damage grows by one and CJ
                    // damage by two from their inspector values.
                    Gobi_Damage++;
                    CJ_Damage += 2;
                    break;

                case 17:
                    corn_Speed = 3.5f;
                    corn_Damage = 4;
                    break;

                case 18:
                    corn_Speed = 1.5f;
                    corn_Damage = 3;
                    onion_speed = 1f;
                    onion_Damage = 2;
                    break;

                case 19:
                    Gobi_Speed = 2f;
                    Gobi_Damage = 3;
                    onion_speed = 1f;
                    onion_Damage = 2;
                    break;

                case 20:
                    // Both values build on the inspector ones: a smush_Damage of 3 and smush_speed
                    // of 1 become 5 and 1.5.
                    smush_Damage = smush_Damage + 2;
                    smush_speed = smush_speed + 0.5f;
                    break;

                case 21:
                    DL_Damage = DL_Damage + 2;
                    break;
                case 22:
                    smush_Damage = smush_Damage + 1;
                    break;

                case 24:
                    // Here speed is two above the inspector value while damage is fixed at 6, the
                    // reverse of most cases.
                    Gobi_Speed += 2;
                    Gobi_Damage = 6;
                    break;

                case 25:
                    DL_Damage = DL_Damage + 1;
                    pumpkin_Damage = pumpkin_Damage + 3;
                    Heli_Speed = 4;
                    // Heli damage drops by two from its inspector value and nothing here clamps
                    // it, so an inspector value of 1 gives -1.
                    Heli_Damage = Heli_Damage - 2;
                    break;

                case 26:
                    onion_Damage = onion_Damage + 2;
                    CJ_Damage = CJ_Damage + 1;
                    break;

                case 27:
                    // Level 27 raises CJ and DL together, each by one in damage and speed except
                    // DL damage, which gains two.
                    CJ_Damage = CJ_Damage + 1;
                    DL_Damage = DL_Damage + 2;
                    DL_Speed = DL_Speed + 1;
                    CJ_Speed = CJ_Speed + 1;
                    break;

                case 28:
                    CJ_Speed = CJ_Speed + 1;
                    CJ_Damage = CJ_Damage;
                    DL_Damage = DL_Damage + 1;
                    DL_Speed = DL_Speed + 1;
                    // Gobi is raised relative to the inspector values: a speed of 3 and damage of
                    // 5 become 4.5 and 8.
                    Gobi_Speed = Gobi_Speed + 1.5f;
                    Gobi_Damage = Gobi_Damage + 3;
                    corn_Speed = corn_Speed + 1;
                    corn_Damage = corn_Damage + 2;
                    break;

                case 29:
                    DL_Speed = DL_Speed + 1.5f;
                    Gobi_Speed = Gobi_Speed + 1.5f;
                    corn_Speed = corn_Speed + 1.5f;
                    break;

                case 30:
                    // Level 30 gives Gobi the largest relative jump in this switch, five in both
                    // speed and damage.
                    Gobi_Damage = Gobi_Damage + 5f;
                    smush_Damage = smush_Damage + 2f;
                    smush_speed = smush_speed + 0.7f;
                    Gobi_Speed = Gobi_Speed + 5f;
                    break;
            }


            
        }
    }



    //sets the powers of enemies according to the survival waves
    public void en_powers_survival(int wave)
    {
        // Each call adds the listed increments to the current values, not to fixed bases, so
        // increments stack. With an inspector smush_speed1 of 1, calls for waves 2 and 4 leave it
        // at 1.6, and calling wave 2 twice adds 0.6. Waves outside 1 to 20 change nothing.
        switch (wave)
        {

            //wave 1
            case 1:
                {
                    smush_Damage1 = smush_Damage1;
                    smush_speed1 = smush_speed1;

                }
                break;

            //wave 2
            case 2:
                smush_Damage1 = smush_Damage1;
                // Wave 2 is the first survival change: smush speed alone rises by 0.3.
                smush_speed1 = smush_speed1+0.3f;
                break;

            //wave 3

            case 3:
                Gobi_Speed1 = Gobi_Speed1;
                Gobi_Damage1 = Gobi_Damage1;
                break;
            
            //wave 4

            case 4:
                Gobi_Speed1 = Gobi_Speed1;
                Gobi_Damage1 = Gobi_Damage1;
                smush_Damage1 = smush_Damage1 ;
                smush_speed1 = smush_speed1 +0.3f;
                break;

            //wave 5

            case 5:
                DL_Damage1 = DL_Damage1;
                // DL speed in survival changes only here and in waves 15 and 20.
                DL_Speed1 = DL_Speed1 + 0.4f;
                break;


            //wave 6

            case 6:
                onion_speed1 = onion_speed1;
                onion_Damage1 = onion_Damage1 ;
                break;

            //wave 7

            case 7:
                onion_speed1 = onion_speed1 + 0.5f;
                // Wave 7 is the first survival change to onion and corn, and the onion damage step
                // of 6 is the largest onion step.
                onion_Damage1 = onion_Damage1 + 6;
                corn_Speed1 = corn_Speed1 + 1f;
                corn_Damage1 = corn_Damage1 + 5;
                break;
  
            //wave 8

            case 8:
                
                smush_Damage1 = smush_Damage1 + 3;
                smush_speed1 = smush_speed1 ;
                break;

            //wave 9
            case 9:
                corn_Speed1 = corn_Speed1 + 2f;
                corn_Damage1 = corn_Damage1 + 5;
                // CJ speed jumps by 5 here, more than in any later wave.
                CJ_Speed1 = CJ_Speed1 + 5;
                CJ_Damage1 = CJ_Damage1 + 3;
                break;


            //wave10
            case 10:
                corn_Speed1 = corn_Speed1 + 2f;
                corn_Damage1 = corn_Damage1 + 5;
                onion_speed1 = onion_speed1;
                onion_Damage1 = onion_Damage1 + 2;
                break;

            //wave11
            case 11:
                corn_Speed1 = corn_Speed1 + 1.5f;
                corn_Damage1 = corn_Damage1 + 6;
                CJ_Speed1 = CJ_Speed1 + 2;
                CJ_Damage1 = CJ_Damage1 + 5;
                onion_speed1 = onion_speed1;
                onion_Damage1 = onion_Damage1 + 3;

                break;

            //wave12
            case 12:

                smush_Damage1 = smush_Damage1 + 2;
                smush_speed1 = smush_speed1 + 2;
                // The B_Mush values are assigned rather than added, so wave 12 sets them to 1.5
                // and 10 whatever came before; they are the only survival fields set this way.
                B_Mush_Speed1 = 1.5f;
                B_Mush_Damage1 = 10;
                Gobi_Speed1 = Gobi_Speed1 + 0.5f;
                Gobi_Damage1 = Gobi_Damage1 + 8;
                break;
                
            //wave13
            case 13:
                corn_Speed1 = corn_Speed1 + 1;
                // Corn damage grows in waves 7, 9, 10, 11, 13, 15, 16, 17, 18, 19 and 20 by 5, 5,
                // 5, 6, 10, 12, 13, 13, 6, 13 and 13. If each of those waves is applied once, corn
                // damage ends 101 above its inspector value.
                corn_Damage1 = corn_Damage1 + 10;
                CJ_Speed1 = CJ_Speed1 + 2;
                CJ_Damage1 = CJ_Damage1+4;
                break;
    

            //wave14
            case 14:
                // Wave 14 is the first survival change to Heli and tree; tree speed then rises by
                // one in each of waves 14, 17, 18, 19 and 20.
                Heli_Damage1 = Heli_Damage1 + 3;
                Heli_Speed1 = Heli_Speed1 + 2;
                tree_Damage1 = tree_Damage1 + 1;
                tree_Speed1 = tree_Speed1 + 1;

                break;

            
            //wave15
            case 15:
                corn_Speed1 = corn_Speed1 + 0.5f;
                corn_Damage1 = corn_Damage1 + 12;
                DL_Damage1 = DL_Damage1 + 4;
                DL_Speed1 = DL_Speed1 + 0.5f;
                break;

    
            //wave16
            case 16:
                CJ_Speed1 = CJ_Speed1 + 0.5f;
                CJ_Damage1 = CJ_Damage1 + 8;
                corn_Speed1 = corn_Speed1 + 0.2f;
                corn_Damage1 = corn_Damage1 + 13;
                // B_corn speed rises by 0.2 in each of waves 16, 18, 19 and 20, for 0.8 in total.
                // Its damage rises by 0, 8, 10 and 10, for 28 in total.
                B_corn_Speed1 = B_corn_Speed1 + 0.2f;
                B_corn_Damage1 = B_corn_Damage1;
                break;
    
            //wave17
            case 17:
                Heli_Damage1 = Heli_Damage1 + 2;
                Heli_Speed1 = Heli_Speed1;
                tree_Damage1 = tree_Damage1+ 3;
                tree_Speed1 = tree_Speed1 + 1;
                corn_Speed1 = corn_Speed1 + 0.2f;
                corn_Damage1 = corn_Damage1 + 13;
                break; 

            //wave18
            case 18:

                Heli_Damage1 = Heli_Damage1+ 2;
                Heli_Speed1 = Heli_Speed1;
                tree_Damage1 = tree_Damage1 + 1;
                tree_Speed1 = tree_Speed1 + 1;
                corn_Speed1 = corn_Speed1 + 0.1f;
                corn_Damage1 = corn_Damage1 + 6;
                B_corn_Speed1 = B_corn_Speed1+ 0.2f;
                B_corn_Damage1 = B_corn_Damage1 + 8;

                break;

            //wave19
            case 19:
                Heli_Damage1 = Heli_Damage1 + 2;
                Heli_Speed1 = Heli_Speed1;
                CJ_Speed1 = CJ_Speed1 + 2;
                CJ_Damage1 = CJ_Damage1 + 8;
                tree_Damage1 = tree_Damage1 + 1;
                tree_Speed1 = tree_Speed1 + 1;
                corn_Speed1 = corn_Speed1;
                corn_Damage1 = corn_Damage1 + 13;
                B_corn_Speed1 = B_corn_Speed1+0.2f;
                B_corn_Damage1 = B_corn_Damage1 + 10;

                break;

            //wave 20 
            case 20:
                // Wave 20 repeats wave 19's Heli, CJ, tree, corn and B_corn increments and adds
                // wave 11's onion step, wave 15's DL step, and wave 12's smush and Gobi steps, but
                // not wave 12's B_Mush values.
                Heli_Damage1 = Heli_Damage1 + 2;
                Heli_Speed1 = Heli_Speed1;
                CJ_Speed1 = CJ_Speed1 + 2;
                CJ_Damage1 = CJ_Damage1 + 8;
                tree_Damage1 = tree_Damage1 + 1;
                tree_Speed1 = tree_Speed1 + 1;
                corn_Speed1 = corn_Speed1;
                corn_Damage1 = corn_Damage1 + 13;
                B_corn_Speed1 = B_corn_Speed1+0.2f;
                B_corn_Damage1 = B_corn_Damage1 + 10;
                onion_speed1 = onion_speed1;
                onion_Damage1 = onion_Damage1 + 3;
                DL_Damage1 = DL_Damage1 + 4;
                DL_Speed1 = DL_Speed1 + 0.5f;
                smush_Damage1 = smush_Damage1 + 2;
                smush_speed1 = smush_speed1 + 2;
                Gobi_Speed1 = Gobi_Speed1 + 0.5f;
                Gobi_Damage1 = Gobi_Damage1 + 8;
                
                break;
        }


    }


}
