/*
 * Holds particle and bullet prefabs in one scene object, grouping death and hit effects for each
 * enemy type in two serializable classes. Awake stores the component in a static instance, and the
 * last Awake to run wins if several exist.
 */
using UnityEngine;

[System.Serializable]

public class Death_Particle
{
    public GameObject CJ_Death, Heli_Death, dl_Death,Small_Mushroom_Death, Gobinater_Death, Big_musrom_Dead, pumpkin_Death, BigTree_Death_particle, onion_Death, Corn_Death;
}
[System.Serializable]

public class Shot_Particle
{
    public GameObject CJ_BloodHit, Heli_BloodHit, dl_BloodHit, S_Mushroom_BloodHit, gobi_bloodHit, big_mush, pumpkin_BloodHit, tree_BloodHit, onion_BloodHit, Corn_BloodHit;
}

public class Particles_PlaceHolder : MonoBehaviour
{

    public GameObject money_Bag;

    public GameObject tree_bullet;
    /// <summary>
    /// MoveFast2 reads Env_Hit and Pl_rangeHit from the object named Particle_PlaceHolder1.
    /// </summary>
    public GameObject Env_Hit, Hit_Particle, Death_Particle, Coin_Particle, Pot_Particle;
    public GameObject DualP_Bullet, SingleP_Bullet, Photon_Bullet, Blaster_Bullet, Pl_mileeHit, Pl_rangeHit;

    public GameObject cj_bullet, dl_bullet, bigMush_bullet, corn_bullet, heli_bullet;

    public Death_Particle death_part;

    public Shot_Particle shot_part;
    public AudioSource box_blast;

    public static Particles_PlaceHolder instance;


    void Awake()
    {
        instance = this;
    }
}
