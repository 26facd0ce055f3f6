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


levelno=QuestM.GetComponent<QuestManager>().levelno;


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



void Update()
{


    
    
    
   

    

}

}
