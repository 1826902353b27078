/*
 * Plays a piston's extend-and-retract animation when a part enters the trigger on its head and
 * shaft. An auto piston fires on every such contact. A repeater counts contacts in RepeatNumber
 * and colours PistonHead Yellow, then Green while firing, then Red once Update resets the count.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PushAnimate : MonoBehaviour
{
	public bool AutoPiston;

	public bool RepeaterPiston;

	public bool DoublePiston;

	public bool QuadPiston;

	public Transform PistonHead;

	[NonSerialized()]
	public static bool BoxLimit;

	public Material Yellow;

	public Material Red;

	public Material Green;

	/// <summary>
	/// Per instance and not serialized, so each piston keeps its own count, starting at zero.
	/// </summary>
	[NonSerialized()]
	public int RepeatNumber = 0;

	[NonSerialized()]
	public static object SlowDown;

	public PushAnimate()
	{
	}

	static PushAnimate()
	{
	}

	public virtual void Start()
	{
		RepeatNumber = 0;
	}

	public virtual void Update()
	{
		bool flag = true;
		// Each repeater counts its own part contacts: it fires on the second, and the count resets
		// on the third.
		if (RepeatNumber == 3)
		{
			RepeatNumber = 0;
		}
		// A fresh repeater also shows Red, since its count starts at zero.
		if (RepeatNumber == 0 && RepeaterPiston == flag)
		{
			PistonHead.renderer.material = Red;
		}
	}

	public virtual void OnTriggerEnter(Collider info)
	{
		bool flag = true;
		if (info.gameObject.tag == "Part" && gameObject.tag == "Piston Head and Shaft" && AutoPiston == flag)
		{
			animation.Play("Piston (Extending and Retracting)");
		}
		if (info.gameObject.tag == "Part" && gameObject.tag == "Piston Head and Shaft" && RepeaterPiston == flag)
		{
			// Trace: the first and second contacts give Yellow, then Green with the animation; the
			// third makes 3, which the next Update resets to 0 and shows as Red.
			RepeatNumber++;
			if (RepeatNumber == 1)
			{
				PistonHead.renderer.material = Yellow;
			}
			if (RepeatNumber == 2)
			{
				PistonHead.renderer.material = Green;
				animation.Play("Piston (Extending and Retracting)");
			}
		}
	}

	public virtual void Main()
	{
	}
}
