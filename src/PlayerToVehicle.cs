using UnityEngine;
using UnityEngine.SceneManagement;


public class PlayerToVehicle : MonoBehaviour
{
public GameObject Player;
public GameObject Hero;
public GameObject Maincam;
public GameObject EnterVehicle;
public GameObject ExitVehicle;
[HideInInspector]
public GameObject Vehicle;
[HideInInspector]
public string VehicleName;


private QuestManager QuestM;
int levelno;



void Start()
{
QuestM = FindObjectOfType(typeof(QuestManager)) as QuestManager;

EnterVehicle.gameObject.SetActive(false);
ExitVehicle.gameObject.SetActive(false);


levelno=QuestM.levelno;


}


/// <summary>
/// Any object tagged "Vehicle" shows the enter button and is remembered, unless selfie mode is on.
/// </summary>
void OnTriggerEnter (Collider other)
{
if (other.gameObject.CompareTag("Vehicle")) 
{   

    // On level 5 with the friend present, touch controls hide near a vehicle and return on
    // leaving, unless the vlog is active.
    if(QuestM.levelno==5 && GetComponent<PlayerCollisionOtherObjects>().FriendOn)
    {
       GetComponent<TakeSelfi>().Cfpp.gameObject.SetActive(false);
    }
   

if (!GetComponent<TakeSelfi>().SelfiMode)
{
EnterVehicle.gameObject.SetActive(true);



Vehicle=other.gameObject;
VehicleName=other.gameObject.name;

}


}
}

void OnTriggerExit(Collider other)
{
if (other.gameObject.CompareTag("Vehicle")) 
{
if(QuestM.levelno==5 && GetComponent<PlayerCollisionOtherObjects>().FriendOn && !Hero.GetComponent<PlayerCollisionOtherObjects>().vlogcom)
{
   GetComponent<TakeSelfi>().Cfpp.gameObject.SetActive(true);
    }
// Vehicle and VehicleName stay set after leaving; only the button hides.
EnterVehicle.gameObject.SetActive(false);    
}
}



/// <summary>
/// The EnterVehicle button: the Hero rides in the remembered Vehicle, the camera follows the car
/// and the level's destination shows.
/// </summary>
public void OnVehicle()
{
EnterVehicle.gameObject.SetActive(false);
ExitVehicle.gameObject.SetActive(true);
Player.gameObject.SetActive(false);
// Parented, so that the triggers on the way still reach the Hero.
Hero.transform.SetParent(Vehicle.transform);
Maincam.GetComponent<VehicleCamera>().target=Vehicle.transform;

PlayerCollisionOtherObjects Levels=Hero.GetComponent<PlayerCollisionOtherObjects>();
GameObject Destination=null;
if(levelno==1)
{
Destination=Levels.FinishObject6;
}
if(levelno==3)
{
Destination=Levels.FinishObject11_0;
}
if(levelno==5)
{
Destination=Levels.FinishObject17;
}
if(levelno==8)
{
Destination=Levels.FinishObject26;
}
if(levelno==9)
{
Destination=Levels.FinishObject28;
}
if(Destination)
{
Destination.gameObject.SetActive(true);
Destination.GetComponent<MapMarker>().isActive=true;
}
}

/// <summary>
/// The ExitVehicle button: the Hero leaves the car and the camera follows the Hero again.
/// </summary>
public void OffVehicle()
{
Hero.transform.SetParent(null);
Player.gameObject.SetActive(true);
Maincam.GetComponent<VehicleCamera>().target=Hero.transform;
ExitVehicle.gameObject.SetActive(false);
}



void Update()
{


    
    
    
   

    

}

}
