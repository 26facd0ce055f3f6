/*
 * Drives a selfie mode for the player from the Fire1, Fire2 and Fire3 inputs, which are read each
 * frame. Fire1 enters selfie mode: it swaps the touch zones, turns on IK, shows the record images
 * and the timer, and changes the camera mode and field of view. Fire2 reverses these changes, and
 * Fire3 takes a screenshot. Each press clears the allow flag, which blocks all three inputs until
 * the allowOn coroutine sets it again 2 seconds later and re-shows the HUD.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TakeSelfi : MonoBehaviour
{
public GameObject Mobile;

public bool SelfiMode;


public GameObject Player;

public bool allow;

/// <summary>
/// Starts at 0, so the first picture is Selfi_1.png; the count belongs to this instance, so a new
/// instance numbers from 1 again.
/// </summary>
private int Screen_Shot_Count;
private string Screen_Shot_File_Name;
public GameObject MainCamera;
public GameObject Cfpp;
public GameObject MiniMap;
public GameObject Pause;
public GameObject Info;
public GameObject Joystick;
public GameObject ObjCanvas;
public AudioClip ClickPic;
public GameObject[] RecImages;



void Start()
{
    for (int i = 0; i < RecImages.Length; i++)
        {
            

            RecImages[i].gameObject.SetActive(false);
        }

Mobile.gameObject.SetActive(false);
SelfiMode=false;
allow=true;
Cfpp.gameObject.SetActive(false);
// Zone 0 shown with zone 1 hidden is the non-selfie state, and SelfiOff restores it.
Cfpp.GetComponent<TouchController>().touchZones[0].Show(true);
        Cfpp.GetComponent<TouchController>().touchZones[1].Hide(true);
}

void ScreenobjOff()
{
Cfpp.gameObject.SetActive(false);
MiniMap.gameObject.SetActive(false);
Pause.gameObject.SetActive(false);
Info.gameObject.SetActive(false);
Joystick.gameObject.SetActive(false);
ObjCanvas.gameObject.SetActive(false);
}

void ScreenobjOn()
{
Cfpp.gameObject.SetActive(true);
MiniMap.gameObject.SetActive(true);
Pause.gameObject.SetActive(true);
Info.gameObject.SetActive(true);
Joystick.gameObject.SetActive(true);
ObjCanvas.gameObject.SetActive(true);
}






public void RecImagesOn()
{
    for (int i = 0; i < RecImages.Length; i++)
        {
            

            RecImages[i].gameObject.SetActive(true);
        }
}

public void RecImagesOff()
{
    for (int i = 0; i < RecImages.Length; i++)
        {
            

            RecImages[i].gameObject.SetActive(false);
        }
}





public void SelfiOn()
{
RecImagesOn();
   Cfpp.GetComponent<TouchController>().touchZones[0].Hide(true);
        Cfpp.GetComponent<TouchController>().touchZones[1].Show(true);
    Mobile.gameObject.SetActive(false);
   Player.GetComponent<Ikscript>().ikActive=true;
}

public void SelfiOff()
{
    RecImagesOff();
    Cfpp.GetComponent<TouchController>().touchZones[0].Show(true);
        Cfpp.GetComponent<TouchController>().touchZones[1].Hide(true);
    Mobile.gameObject.SetActive(false);
   Player.GetComponent<Ikscript>().ikActive=false;
   GetComponent<PlayerCollisionOtherObjects>().TimerPanel.gameObject.SetActive(false);
   GetComponent<PlayerCollisionOtherObjects>().TimerText.gameObject.SetActive(false);
}





/// <summary>
/// Hides the HUD after 0.5 s and saves the screen as a numbered picture; allowOn restores the HUD
/// at 2 s, so it is gone for about 1.5 s.
/// </summary>
IEnumerator ScreenShot()
{
    yield return new WaitForSeconds(0.5f);
    ScreenobjOff();
    Screen_Shot_Count++;
    Screen_Shot_File_Name = "Selfi_" + Screen_Shot_Count + ".png";
    ScreenCapture.CaptureScreenshot(Screen_Shot_File_Name);
    if (ClickPic)
        {
            this.GetComponent<AudioSource>().PlayOneShot(ClickPic);
        }
}

IEnumerator allowOn()
{
    yield return new WaitForSeconds(2f);
    allow=true;
    // Re-enables the whole HUD, including Cfpp, after any of the three inputs, not only after a
    // screenshot.
    ScreenobjOn();
}



void Update()
{
// The inputs are checked in the order Fire1, Fire2, Fire3. The first one held while allow is true
// clears allow, so the later checks in the same frame are skipped.
if(CFInput.GetButton("Fire1") && allow)
{

allow=false;
SelfiMode=true;
SelfiOn();
StartCoroutine(allowOn());
// Switch 1 with a field of view of 75 is the selfie view; Fire2 restores Switch 0 and 50.
MainCamera.GetComponent<VehicleCamera>().Switch=1;
MainCamera.GetComponent<Camera>().fieldOfView=75;
Joystick.gameObject.SetActive(true);
// KeepTimming is turned on here and turned off only by Fire2, while SelfiOff hides the timer UI.
GetComponent<PlayerCollisionOtherObjects>().KeepTimming=true;
GetComponent<PlayerCollisionOtherObjects>().TimerPanel.gameObject.SetActive(true);
    GetComponent<PlayerCollisionOtherObjects>().TimerText.gameObject.SetActive(true);

}


if(CFInput.GetButton("Fire2") && allow)
{
allow=false;
SelfiMode=false;
SelfiOff();
StartCoroutine(allowOn());
MainCamera.GetComponent<VehicleCamera>().Switch=0;
MainCamera.GetComponent<Camera>().fieldOfView=50;
Joystick.gameObject.SetActive(true);
GetComponent<PlayerCollisionOtherObjects>().KeepTimming=false;
}

if(CFInput.GetButton("Fire3") && allow)
{
allow=false;

StartCoroutine(ScreenShot());
StartCoroutine(allowOn());
}

}



}
