/*
 * Plays an intro video only on the first load of this scene while the app runs: the static
 * firstLaunch flag keeps its value across scene reloads, so later loads go straight to the menu.
 * On first load the canvas, exit screen and camera are hidden while the video shows, and a
 * coroutine restores the canvas and camera after 6 seconds.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayVideo: MonoBehaviour
{
    public GameObject mainCanvas;
    public GameObject Exitscreen;
    public GameObject MainCam;
    public GameObject Video;
    public float loadSceneAfter=4f;
    public static bool firstLaunch = true;

    void Awake()
    {
        if(firstLaunch)
        {
       Video.gameObject.SetActive(true);
        mainCanvas.SetActive(false);
        Exitscreen.SetActive(false);
        MainCam.gameObject.SetActive(false);

            StartCoroutine(VideoPlay());
            firstLaunch = false;
        }
        else
        {
            MainCam.gameObject.SetActive(true);
Video.gameObject.SetActive(false);
       mainCanvas.SetActive(true);
       this.gameObject.SetActive(false);
        }
    }


    IEnumerator VideoPlay()
    {
        yield return new WaitForSeconds(6f);
        mainCanvas.gameObject.SetActive(true);
        MainCam.gameObject.SetActive(true);
Video.gameObject.SetActive(false);

        
    }



   
    void Start()
    {
        
      
    }

    void Update()
    {



        
    }



    

}
