/*
 * Moves the camera from start to end at constant speed, holds it there, then brings it back. Awake
 * picks the end point, the return delay and sometimes the speed from "World" and "level", and
 * Start measures the distance and finds the two text objects. On arrival, Update raises
 * Pop_up_manager.pop_up, waits five seconds and starts the texts' "enter" animation. After
 * lerpb_time more seconds it hides their sprites and lerps back.
 */
using UnityEngine;

public class Lerp_Cam : MonoBehaviour
{
    public Transform start;
    public Transform end;

    float startTime;
    float lerpb_time;
    float journeyLength;
    public Transform target;
    public float speed = 1f;
    public float smooth = 5f;
    public float timer;
    public float timer2;
    public bool lerp;
    public GameObject en_text1;
    public GameObject en_text2;
    void Awake()
    {
        lerp = false;
        // Only world 1 levels 1–4 are handled. For any other pair, end keeps its Inspector value
        // and lerpb_time stays 0, so the return starts right after the five-second wait.
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 1)
        {
            end = GameObject.Find("Lerp_DestW1L1").GetComponent<Transform>();
            lerpb_time = 4.5f;
        }
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 2)
        {
            end = GameObject.Find("Lerp_DestW1L2").GetComponent<Transform>();
            lerpb_time = 3.5f;
        }
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 3)
        {
            end = GameObject.Find("Lerp_DestW1L3").GetComponent<Transform>();
            lerpb_time = 2.5f;
            speed = 20f;
        }
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 4)
        {
            end = GameObject.Find("Lerp_DestW1L4").GetComponent<Transform>();
            lerpb_time = 2.5f;
            speed = 8f;
        }
    }

    void Start()
    {
        lerp = false;
        startTime = Time.time;
        journeyLength = Vector3.Distance(start.position, end.position);
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 1)
        {
            en_text1 = GameObject.Find("En_Text1");
            en_text2 = GameObject.Find("En_Text2");
        }
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 2)
        {
            en_text1 = GameObject.Find("En_Text1");
            en_text2 = GameObject.Find("En_Text2");
        }
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 3)
        {
            en_text1 = GameObject.Find("En_Text3");
            en_text2 = GameObject.Find("En_Text4");
        }
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 4)
        {
            en_text1 = GameObject.Find("En_Text3");
            en_text2 = GameObject.Find("En_Text4");
        }
    }

    void Update()
    {
        // Vector3.Lerp clamps fracJourney to 1, so once the distance is covered the position sits
        // on end and this comparison becomes true.
        if (transform.position == end.transform.position && !lerp)
        {
            Pop_up_manager.pop_up = true;
            if (timer2 < 5)
            {
                timer2 += Time.deltaTime;
            }
            else
            {
                en_text1.GetComponent<Animator>().SetBool("enter", true);
                en_text2.GetComponent<Animator>().SetBool("enter", true);
                startTime = Time.time;
                journeyLength = Vector3.Distance(end.position, start.position);
                lerp = true;
            }
        }

        if (!lerp)
        {
            // For example, with speed 8 and journeyLength 16, fracJourney is 0.5 after one second,
            // and the camera reaches end after two seconds.
            float distCovered = (Time.time - startTime) * speed;

            float fracJourney = distCovered / journeyLength;

            transform.position = Vector3.Lerp(start.position, end.position, fracJourney);
        }

        if (lerp)
        {
            if (timer < lerpb_time)
            {
                timer += Time.deltaTime;
                // Resetting startTime every frame of the hold means the return lerp measures time
                // from the end of the hold, so it starts at fraction 0 from end.
                startTime = Time.time;
            }

            else
            {
                en_text1.GetComponent<UISprite>().enabled = false;
                en_text2.GetComponent<UISprite>().enabled = false;
                float distCovered = (Time.time - startTime) * speed;

                float fracJourney = distCovered / journeyLength;

                transform.position = Vector3.Lerp(end.position, start.position, fracJourney);
            }
        }
    }
}
