using UnityEngine;

public class Flip : MonoBehaviour
{
    private SpriteRenderer sprite;

    void Awake()
    {
        sprite = GetComponent<SpriteRenderer>();
    }

    // Faces left when moving left, right when moving right; x of 0 keeps the facing.
    public void SetDirection(Vector3 direction)
    {
        if (direction.x < 0) sprite.flipX = true;
        else if (direction.x > 0) sprite.flipX = false;
    }
}
