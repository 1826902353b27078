/*
 * Marks the object carrying this component to survive scene loads, once in Awake.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;


[Serializable]
public class Music : MonoBehaviour
{
	public Music()
	{
	}

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	public virtual void Main()
	{
	}
}
