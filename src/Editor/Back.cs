/*
 * Clicking this object sets GameManager.back, which GameManager handles on its next Update to
 * leave the current room.
 */
using UnityEngine;

[RequireComponent(typeof(CircleCollider2D))]
public class Back : MonoBehaviour
{
    private void OnMouseDown()
    {
        FindObjectOfType<GameManager>().back = true;
    }
}
