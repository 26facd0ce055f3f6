/*
 * Tracks a sprint flag set by UI buttons; Start, OnSprint and OffSprint each set the joystick
 * speed to (80, 8).
 */
using UnityEngine;

public class Sprint : MonoBehaviour
{

public bool SprintOnOff;
public EasyJoystick joystick;



void Start()
{

joystick.speed = new Vector2(80f,8f);
SprintOnOff=false;


}

public void OnSprint()
{
SprintOnOff=true;
joystick.speed = new Vector2(80f,8f);
	
print("true");
}



public void OffSprint()
{
SprintOnOff=false;
joystick.speed = new Vector2(80f,8f);
print("false");
}






void Update()
{

}
}
