using UnityEngine;

/// <summary>
/// The Hero's axe attack, played on the chosen character's Animator.
/// </summary>
public class AxeAttack : MonoBehaviour
{
    public Animator anim;
}
