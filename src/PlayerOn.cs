/*
 * Keeps one of three character models live on the Hero, chosen by Count and rechecked every frame.
 * Start hides all three models. Each Update then activates the model that Count selects and points
 * the Hero's attack trigger, animation and axe components at that model and its animator, so a
 * change to Count from elsewhere swaps the visible character on the next frame.
 */
using UnityEngine;




public class PlayerOn : MonoBehaviour
{


public GameObject FirstPlayer;
public GameObject SecondPlayer;
public GameObject ThirdPlayer;
public Animator FirstPlayeranim;
public Animator SecondPlayeranim;
public Animator ThirdPlayeranim;
public int Count;
public GameObject Hero;

public GameObject Cfpp;




void Start()
{

FirstPlayer.gameObject.SetActive(false);
SecondPlayer.gameObject.SetActive(false);
ThirdPlayer.gameObject.SetActive(false);
}



void playerOn()
{

    if(Hero)
    {
// A Count outside 0 to 2 changes nothing, so the last chosen model and animator stay in place.
if(Count==0)
{
FirstPlayer.gameObject.SetActive(true);
SecondPlayer.gameObject.SetActive(false);
ThirdPlayer.gameObject.SetActive(false);

Hero.GetComponent<AttackTriggerC>().mainModel=FirstPlayer;
Hero.GetComponent<PlayerMecanimAnimationC>().animator=FirstPlayeranim;
Hero.GetComponent<AxeAttack>().anim=FirstPlayeranim;
}
if(Count==1)
{

FirstPlayer.gameObject.SetActive(false);
SecondPlayer.gameObject.SetActive(true);
ThirdPlayer.gameObject.SetActive(false);
Hero.GetComponent<AttackTriggerC>().mainModel=SecondPlayer;
Hero.GetComponent<PlayerMecanimAnimationC>().animator=SecondPlayeranim;
Hero.GetComponent<AxeAttack>().anim=SecondPlayeranim;



}
if(Count==2)
{
FirstPlayer.gameObject.SetActive(false);
SecondPlayer.gameObject.SetActive(false);
ThirdPlayer.gameObject.SetActive(true);  
Hero.GetComponent<AttackTriggerC>().mainModel=ThirdPlayer;
Hero.GetComponent<PlayerMecanimAnimationC>().animator=ThirdPlayeranim;
Hero.GetComponent<AxeAttack>().anim=ThirdPlayeranim;
    }
}
}







void Update()
{
playerOn();

}






}
