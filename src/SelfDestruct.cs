/*
 * Sets the static Fly flag once a collider tagged Part enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class SelfDestruct : MonoBehaviour
{
    [System.NonSerialized]
    public static bool Fly;

    public virtual void OnTriggerEnter(Collider info)
    {
        if (info.tag == "Part") Fly = true;
    }

}
