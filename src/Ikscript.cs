using UnityEngine;

/// <summary>
/// The hand pose of the player model: on while selfie mode holds the phone up.
/// </summary>
public class Ikscript : MonoBehaviour
{
    public bool ikActive;
}
