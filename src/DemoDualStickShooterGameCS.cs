/*
 * Each frame this reads two touch sticks from a TouchController, passes the walk stick to the
 * character's Move and the fire stick to its trigger and Aim, then places the camera behind the
 * player. Camera bank, distance and field of view are blended between close and far values by a
 * smoothed zoom. While cam_close is set, a small state machine pulls camCloseDist in and back out.
 * A second state machine swings the camera's z euler angle back and forth with a shrinking range
 * until the static DemoRpgCharaCS.stop_jerk flag ends it. OnGUI draws the controller and a help
 * caption.
 */
using UnityEngine;

// Example code that shows how to create a "dual-stick shooter" using two dynamic sticks:
// - The movement stick controls the where the player moves.
// - The aim/shoot stick controls aiming and shooting.
//
[AddComponentMenu("ControlFreak-Demos-CS/DemoDualStickShooterGameCS")]
public class DemoDualStickShooterGameCS : MonoBehaviour {
    public GameObject Angle_text;
    public DemoDualStickShooterCharaCS dual_chara;
    //
    public TouchController  ctrl;
    //
    public const  int  STICK_WALK  = 0;
    public const  int  STICK_FIRE  = 1;
    //
    public const  int  ZONE_SCREEN  = 0;
    public const  int  ZONE_PAUSE   = 1;
    //
    private float  camZoomForDisplay;
    private float  camZoomVel;
    //
    public float  camOrbitalAngle;
    //
    public DemoDualStickShooterCharaCS  player;
    public Camera cam;
    public GUISkin guiSkin;
    public float zoomFactorPerCm = 0.3f;
    public float camSmoothingTime = 0.2f;
    public float camZoom = 0.5f;
    public float camFarBank = 60.0f;
    public float camCloseBank = 25.0f;
    public float camFarFov = 60.0f;
    public float camCloseFov = 50.0f;
    public float camFarDist = 10.0f;
    public float camCloseDist = 4.0f;
    public PopupBoxCS  popupBox;
    private const string CAPTION_COLOR_BEGIN = "<color='#FF0000'>";
    private const string CAPTION_COLOR_END   = "</color>";
    //
    private const string INFO_TITLE       = "Inctructions";
    private const string INFO_BUTTON_TEXT = "OK";
    private const string INFO_BODY        =
    "<color='#FF0000'>* Walking.\n</color>" +
    "Press on the left half of the screen to activate blue dynamic stick.\n\n" +
    "<color='#FF0000'>* Shooting.\n</color>" +
    "Press on the right half of the screen to activate red dynamic stick.\n" +
    "Holding the stick will activate gun's trigger.\n\n" +
    "<color='#FF0000'>* Aiming.\n</color>" +
    "Moving the stick from it's neutral position will orient the character in it's direction.\n" +
    "Aiming speed is proportional to stick's tilt.\n"
    ;
    //
    private float camFov;
    private float camDist;
    private float camBank;
    public float Dstick_angle;
    public float P_angle;
    public float xval ;
    public float yval ;
    public float zval ;
    public float x1val ;
    public float y1val;
    public float z1val;
    public float minlerp_val;
    public float maxlerp_val;
    public float stop;
    public bool pl;
    public bool min;
    public bool test;
    public bool cam_close;
    public bool close;
    public bool far;
    public bool mid_far;
    public bool second_time;
    public Animator zombie_Anim;

    public float cam_speed1;
    public float cam_speed2;
    public float dist1;
    public float dist2;
    public GameObject player_angle;

    public static bool atv_bool;
    public static bool fire_shoot;

    private Vector3      camOfs;
    void Start(){
        
        stop = 0.5f;
        minlerp_val = -1f;
        maxlerp_val = 1f;
        pl = false;
        min = true;
        close = true;
        far   = false;
        second_time = false;
        mid_far = false;
        atv_bool = true;
        cam_speed1 = 1f;
        cam_speed2 = 1f;
        dist1 = -12f;
        dist2 = -8f;
       
        player_angle = GameObject.FindGameObjectWithTag("playerDemo");
        // The camera offset is taken from the scene's starting layout, so the player must already
        // be placed when Start runs.
        player.Init(this);
        if(cam!=null && player!=null) {
            camOfs = cam.transform.position - player.transform.position; 
        }else {
            camOfs = new Vector3(0,5,-5); 
        }
        
        // A narrow screen widens the far field of view. For example, 4:3 gives an aspect of about
        // 1.33, so camFarFov becomes 75.
        if(cam!=null && cam.aspect<1.6f){
            camFarFov = 75;
        }
        
    }

    void Update(){
        // With the Start values, camCloseDist falls by 1 per frame from 4 to -12, then rises to
        // -8. At that point dist1 becomes -10 and second_time is set. On the next pass it falls to
        // -10 and stays there, because second_time keeps mid_far from starting again.
        if (cam_close)
        {
            if (close)
            {
                              
                if (camCloseDist > dist1)
                {
                    camCloseDist = camCloseDist - cam_speed1;
                }
                else
                {
                    close = false;
                    if (!second_time)
                    {
                        mid_far = true;
                    }

                }
            }
            if (mid_far)
            {
                
                if (camCloseDist < dist2)
                {
                   
                    camCloseDist = camCloseDist+cam_speed2;
                }
                else
                {
                    dist1 = -10f;
                    second_time = true;
                    close = true;
                    mid_far = false;               
                }
            } 
        }
        else
        {
            // Only camCloseDist and the phase flags are reset here. Because dist1 and second_time
            // keep their values, a later pass only pulls in to -10.
            camCloseDist = 4f;
            close = true;
            far = false;
            mid_far = false;
        }


        // Starting at zval 0 with step 0.5, zval goes to -1 and then to +1. Each time it reaches a
        // limit, that limit moves 0.5 toward zero, so zval then goes to -0.5 and then to +0.5.
        // Exact equality checks work because 0.5 steps land exactly on these values.
        if (!DemoRpgCharaCS.stop_jerk)
        {

            if (min)
            {
                if (zval != minlerp_val && minlerp_val<0)
                {
                    zval = zval - stop;
                }
                if (zval == minlerp_val)
                {
                    min = false;
                    pl = true;
                    minlerp_val = minlerp_val + stop;
                }

            }
            // Once both limits reach 0, the swing is finished. stop_jerk is set and the limits are
            // restored for the next time it is cleared.
            if (minlerp_val == 0 && maxlerp_val == 0)
            {
                DemoRpgCharaCS.stop_jerk = true;
                minlerp_val = -1f;
                maxlerp_val = 1f;
            }
            if (pl)
            {
                if (zval != maxlerp_val && maxlerp_val>0)
                {
                    zval = zval + stop;
                }
                if (zval == maxlerp_val)
                {
                    min = true;
                    pl = false;
                    maxlerp_val = maxlerp_val - stop;


                }


            }
        }
        // stop_jerk is static and shared with DemoRpgCharaCS, so either class can hold the camera
        // roll at zero.
        if (DemoRpgCharaCS.stop_jerk)
        {
            zval = 0f;
        }
        // This is the y component of the rotation quaternion, in the range -1 to 1, not an angle
        // in degrees.
        P_angle = player_angle.transform.rotation.y;
        if (ctrl){
            TouchStick
            stickMove = ctrl.GetStick( STICK_WALK ),
            stickFire = ctrl.GetStick( STICK_FIRE ); 

            TouchZone
            zonePause  = ctrl.GetZone( ZONE_PAUSE );

            float
            stickAngle = stickMove.GetAngle() + camOrbitalAngle;
             Dstick_angle=stickAngle;
           
            /////////////////////////////////////////////
            // Moving/running the player around when the movement joystick is tilted.
            ///////////////////

            DemoDualStickShooterCharaCS.start_walk = true;
            // These static flags are set again every frame while a controller is assigned.
            DemoDualStickShooterCharaCS.side_walk = true;
            if( stickMove.Pressed() ){        

                player.Move(
                    (Vector3)stickMove.GetNormalizedVec(),
                    stickMove.GetAngle(),
                    stickMove.GetTilt()
                    );
               
            }
            else{
               

                // A released stick sends zero direction and tilt, so the character gets a stop
                // input every frame rather than keeping its last motion.
                player.Move(
                    Vector3.zero,
                    0.0f,
                    0.0f
                 );
            }
           
            /////////////////////////////////////////////
            // Player's gun aiming and shooting functionality:
            // * Turn firing on and off acording to stickFire's state.
            // * Rotate player's gun in stick's direction and adjust it's angular velocity depending on how much the stick is tilted.
            ///////////////////

            if( stickFire.Pressed() )
            {
                
                // The trigger stays held for as long as the fire stick is pressed. Aim turns
                // faster the further the stick is tilted.
                DemoDualStickShooterCharaCS.start_shoot = true;
                player.SetTriggerState( true );

                player.Aim(
                    stickFire.GetAngle(),
                    stickFire.GetTilt()
                );

                fire_shoot = true;
                

            }else{
                fire_shoot = false;
                player.SetTriggerState( false );

                // Releasing the stick releases the trigger and sends a zero aim tilt.
                player.Aim( 0.0f, 0.0f );
            }
        }

        //
        // Parking third-person camera behind the player.
        //

        if( cam != null ){
            var
            trans = cam.transform;

            trans.position = player.transform.position + camOfs;
        }
      

        //
        // Zoom for the scene camera.
        //

        camZoom = Mathf.Clamp01( camZoom );

        // SmoothDamp moves camZoomForDisplay toward camZoom over roughly camSmoothingTime seconds.
        // camZoomVel carries the velocity between frames and must not be reset.
        camZoomForDisplay = Mathf.SmoothDamp(
            camZoomForDisplay,
             camZoom, ref camZoomVel, camSmoothingTime
        );

        


        PlaceCamera();
    }

    /// <summary>
    /// With camZoomForDisplay at 0.5 and the default values, bank is 42.5, distance is 7 and field
    /// of view is 55. Zoom 0 gives the close set of values and zoom 1 the far set.
    /// </summary>
    private void PlaceCamera(){

        camZoom = Mathf.Clamp01( camZoom );


        camBank = Mathf.Lerp( camCloseBank, camFarBank, camZoomForDisplay );
        camDist = Mathf.Lerp( camCloseDist, camFarDist, camZoomForDisplay );
        camFov  = Mathf.Lerp( camCloseFov, camFarFov, camZoomForDisplay );

        if (cam != null){
           
            var r = Quaternion.Euler( camBank, camOrbitalAngle, 0.0f );
            cam.transform.rotation = r;
            // The visible orientation comes from xval, yval and zval. r still decides the
            // direction of the distance offset below.
            cam.transform.eulerAngles = new Vector3(xval,yval,zval);


            

            // Only the distance vector is rotated by r; the x1val/y1val/z1val offset is added in
            // world axes. A negative camDist, which cam_close can produce, puts the camera in
            // front along r's forward axis.
            cam.transform.position =
                player.transform.position
                    + new Vector3(0,0.5f,0) + (r*
                        new Vector3(0, 0, -camDist)+new Vector3(x1val,y1val,z1val)
                );
            cam.fieldOfView = camFov;
        }
    }

    void OnGUI() {
        if (ctrl != null){
            ctrl.DrawControllerGUI();
        }

        // The caption is shown only when a popup box exists and is hidden. The popup is drawn
        // afterwards, so it appears over everything else.
        if( popupBox!=null && !popupBox.IsVisible() ){
            
            
             GUI.skin = guiSkin;
                GUI.color = Color.white;
            GUI.Label(
                new Rect(40, 10, Screen.width-100, 100),
                "Dual Stick Demo" + " - Press " +
                "[Space]" +
                " for help, " +
                "[Esc]" +
                " to quit."
            );
            
        }

        if( popupBox != null ){
            popupBox.DrawGUI();
        }
    }
}
