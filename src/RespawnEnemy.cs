using UnityEngine;

public class RespawnEnemy : MonoBehaviour
{


public GameObject[] Enemys;
public GameObject[] SpwanPoints;
// Start is called before the first frame update
void Start()
{
    
}

// Update is called once per frame
void Update()
{


// count acts as a one-shot request: each time it turns true on level 10, one random enemy spawns
// at a random point and the flag clears.
if(GetComponent<QuestManager>().levelno==10 && GetComponent<QuestManager>().count==true)
{
   
  GameObject enemy= Enemys[Random.Range(0,Enemys.Length)];
  Transform spawnPoint=SpwanPoints[Random.Range(0,SpwanPoints.Length)].transform;
  Instantiate(enemy,spawnPoint.position,spawnPoint.rotation);
GetComponent<QuestManager>().count=false;
}

}
}
