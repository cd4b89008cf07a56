using UnityEngine;

public class AnimationController : MonoBehaviour
{
    private Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
    }

    // Plays the state so that one clip of animationLength seconds covers animationDistance units.
    public void SetAnim(string state, float speed, float animationDistance, float animationLength)
    {
        animator.Play(state);
        animator.speed = speed * animationLength / animationDistance;
    }
}
