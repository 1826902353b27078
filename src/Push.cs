/*
 * Records which side of a part a piston head struck, in four static direction flags that PushStart
 * reads to move parts. Each hit sets one flag, clears the other three and raises SoundFX.PartHit.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Push : MonoBehaviour
{
	[NonSerialized()]
	public static bool Front;

	[NonSerialized()]
	public static bool Back;

	[NonSerialized()]
	public static bool Left;

	[NonSerialized()]
	public static bool Right;

	[NonSerialized()]
	public static bool EFront;

	[NonSerialized()]
	public static bool EBack;

	[NonSerialized()]
	public static bool ELeft;

	[NonSerialized()]
	public static bool ERight;

	public Push()
	{
	}

	static Push()
	{
	}

	/// <summary>
	/// The flags are static and shared by every instance, so each instance that starts clears any
	/// direction already set.
	/// </summary>
	public virtual void Start()
	{
		Back = false;
		Left = false;
		Front = false;
		Right = false;
	}

	public virtual void OnTriggerEnter(Collider info)
	{
		// A front-side hit sets Front, which PushStart turns into motion along the part's local
		// left axis.
		if (gameObject.tag == "Front Side" && info.gameObject.tag == "Piston Head")
		{
			SoundFX.PartHit = true;
			Front = true;
			Back = false;
			Left = false;
			Right = false;
		}
		if (gameObject.tag == "Back Side" && info.gameObject.tag == "Piston Head")
		{
			SoundFX.PartHit = true;
			Front = false;
			Back = true;
			Left = false;
			Right = false;
		}
		if (gameObject.tag == "Right Side" && info.gameObject.tag == "Piston Head")
		{
			SoundFX.PartHit = true;
			Front = false;
			Back = false;
			Left = false;
			Right = true;
		}
		if (gameObject.tag == "Left Side" && info.gameObject.tag == "Piston Head")
		{
			SoundFX.PartHit = true;
			Front = false;
			Back = false;
			Left = true;
			Right = false;
		}
	}

	public virtual void Main()
	{
	}
}
