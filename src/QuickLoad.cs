/*
 * Loads the scene at build index 1 as soon as this component starts.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class QuickLoad : MonoBehaviour
{
	public QuickLoad()
	{
	}

	public virtual void Start()
	{
		UnityEngine.Application.LoadLevel(1);
	}

	public virtual void Main()
	{
	}
}
