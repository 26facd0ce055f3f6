/*
 * Chooses at scene start which environment pieces are active, based on the current quest level.
 * Levels 0, 1, 4 and 5 show only the house interior, level 2 shows only the club interior, levels
 * 3 and 8 show only the terrain, and levels 6 and 7 show the terrain plus the house interior. Any
 * other level, such as 9, leaves the three objects as the scene set them.
 */
using UnityEngine;

public class Terrainobj : MonoBehaviour
{

    public GameObject Terrain;
    public GameObject HouseInside;
    public GameObject ClubInside;
    public GameObject ClubOutside;
    public GameObject HouseOutSide;
    
private QuestManager QuestM;
   
    // Start is called before the first frame update

void Start()
{

   QuestM = FindObjectOfType(typeof(QuestManager)) as QuestManager; 
        if(QuestM.levelno==0 || QuestM.levelno==1 || QuestM.levelno==4 || QuestM.levelno==5)
        {
            Terrain.gameObject.SetActive(false);
            HouseInside.gameObject.SetActive(true);
            ClubInside.gameObject.SetActive(false);




        }

        if(QuestM.levelno==2)
        {
            Terrain.gameObject.SetActive(false);
            HouseInside.gameObject.SetActive(false);
            ClubInside.gameObject.SetActive(true);

        }

        if(QuestM.levelno==3 || QuestM.levelno==8)
        {
            Terrain.gameObject.SetActive(true);
            HouseInside.gameObject.SetActive(false);
            ClubInside.gameObject.SetActive(false);
        }

        if(QuestM.levelno==6 || QuestM.levelno==7)
        {
            Terrain.gameObject.SetActive(true);
            HouseInside.gameObject.SetActive(true);
            ClubInside.gameObject.SetActive(false);
        }



   }




   

   
}
