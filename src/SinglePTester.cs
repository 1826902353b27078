/*
 * Both Unity callbacks here have empty bodies, so the component does nothing.
 */
using UnityEngine;

[System.Serializable]
public class SinglePTester : MonoBehaviour
{
    public virtual void Start()
    {

    }

    public virtual void OnTriggerExit()
    {

    }

}
