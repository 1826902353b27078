/*
 * Removes or lifts a placed piston, depending on its tag and the shared game state. A right-click
 * on a removable piston plays a pop sound and sets IsDeleted, so Update lifts it for half a
 * second. It then returns one unit to that type's count in PistonMenu and destroys it. A
 * self-destruct piston hit by a trigger while PistonMenu.start and SelfDestruct.Fly are both true
 * sets isUsed, after which Update raises it at Speed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PistonRemove : MonoBehaviour
{
	public AudioClip PopSound;

	/// <summary>
	/// True only during the half-second removal wait. It stops a second right-click from returning
	/// a second unit, and it makes Update lift the piston meanwhile.
	/// </summary>
	public bool IsDeleted;

	/// <summary>
	/// Static, so other scripts share it; set when a self-destruct piston is removed before play
	/// starts, and not cleared here.
	/// </summary>
	[NonSerialized()]
	public static bool ResetSColor = false;

	/// <summary>
	/// Once set it is not cleared here, so the piston keeps rising every frame.
	/// </summary>
	public bool isUsed;

	public int Speed;

	public PistonRemove()
	{
		Speed = 1;
	}

	static PistonRemove()
	{
	}

	/// <summary>
	/// Runs as a coroutine; isUsed is set before the one-second wait, so the wait delays nothing
	/// here.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider info)
	{
		bool flag = true;
		if (!isUsed && PistonMenu.start == flag && gameObject.tag == "Self-Destruct Piston" && SelfDestruct.Fly == flag)
		{
			isUsed = flag;
			yield return new WaitForSeconds(1f);
		}
	}

	public virtual void Update()
	{
		bool flag = true;
		// ResetSPos, set by Try Again, is read and cleared by name through the runtime.
		if (gameObject.tag == "Self-Destruct Piston" && RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(typeof(LevelResultGui), "ResetSPos"), true))
		{
			Vector3 position = transform.position;
			// Lifting the piston to height 20 moves it off the board; clearing ResetSPos after that
			// makes the reset happen once.
			position.y = 20;
			transform.position = position;
			RuntimeServices.SetProperty(typeof(LevelResultGui), "ResetSPos", false);
		}
		base.audio.ignoreListenerVolume = flag;
		if (isUsed == flag)
		{
			// Moves in local space; at Speed 1 and 60 frames per second the piston rises about
			// 0.017 units a frame.
			transform.Translate(UnityEngine.Vector3.up * Time.deltaTime * (float)Speed);
		}
		if (IsDeleted == flag)
		{
			// Over the 0.5 second removal wait this lifts the piston about 0.5 units before
			// Destroy.
			transform.Translate(UnityEngine.Vector3.up * Time.deltaTime * 1f);
		}
	}

	/// <summary>
	/// Called on each frame the pointer is over the collider, starting a new coroutine each time.
	/// The IsDeleted checks stop repeat frames during a wait from returning another unit.
	/// </summary>
	public virtual IEnumerator OnMouseOver()
	{
		if (gameObject.tag == "Auto Piston" && !IsDeleted && Input.GetMouseButton(1))
		{
			base.audio.PlayOneShot(PopSound);
			IsDeleted = true;
			yield return new WaitForSeconds(0.5f);
			IsDeleted = false;
			PistonMenu.ALimit += 1;
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "RepeaterPiston" && !IsDeleted && Input.GetMouseButton(1))
		{
			base.audio.PlayOneShot(PopSound);
			IsDeleted = true;
			yield return new WaitForSeconds(0.5f);
			IsDeleted = false;
			PistonMenu.RLimit += 1;
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "Double Piston" && Input.GetMouseButton(1))
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "Portal2" && Input.GetMouseButton(1))
		{
			// PLimit is read and written by name through the runtime.
			RuntimeServices.SetProperty(typeof(PistonMenu), "PLimit", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(typeof(PistonMenu), "PLimit"), 1));
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "Portal1" && Input.GetMouseButton(1))
		{
			RuntimeServices.SetProperty(typeof(PistonMenu), "PLimit", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(typeof(PistonMenu), "PLimit"), 1));
			UnityEngine.Object.Destroy(gameObject);
		}
		if (gameObject.tag == "Magnetic Piston" && !IsDeleted && Input.GetMouseButton(1))
		{
			base.audio.PlayOneShot(PopSound);
			IsDeleted = true;
			yield return new WaitForSeconds(0.5f);
			IsDeleted = false;
			PistonMenu.MLimit += 1;
			UnityEngine.Object.Destroy(gameObject);
		}
		// Self-destruct pistons can be removed only while PistonMenu.start is false.
		if (gameObject.tag == "Self-Destruct Piston" && !IsDeleted && !PistonMenu.start && Input.GetMouseButton(1))
		{
			base.audio.PlayOneShot(PopSound);
			ResetSColor = true;
			IsDeleted = true;
			yield return new WaitForSeconds(0.5f);
			IsDeleted = false;
			PistonMenu.SLimit += 1;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
