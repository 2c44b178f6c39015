using UnityEngine;

public class enemyStats : MonoBehaviour
{
    /// <summary>
    /// Drops by 2 or 2.5 per bullet; at or below zero the car dies.
    /// </summary>
    public float enemyCurrLife;
    public float enemyMaxLife;

    // Use this for initialization
    void Start()
    {

    }
}
