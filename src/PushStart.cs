/*
 * Moves a part across the board every physics step in the direction held by Push's static flags.
 * The tags of triggers it enters change that direction or its speed. Exit sets
 * LevelResultGui.PageNumber to 1 and destroys the part after a short delay. Outline sets it to 2,
 * stops all movement, spawns sparks and parks the part, inactive, above Entrance. Start must run
 * before any speed trigger, since it records the speed that ChangeBack and the SlowDown reset
 * restore.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class PushStart : MonoBehaviour
{
	/// <summary>
	/// Units per second; 5 by default.
	/// </summary>
	public float MoveSpeed;

	public Transform Front;

	public Transform Back;

	public Transform Right;

	public Transform Left;

	public float NewSpeed;

	private float OriginalSpeed;

	public bool IsSingle;

	[NonSerialized()]
	public static bool Fly;

	public Transform Sparks;

	public GameObject Entrance;

	/// <summary>
	/// Set whenever a direction flag moves the part, and not cleared here.
	/// </summary>
	[NonSerialized()]
	public static bool Pushed = true;

	public PushStart()
	{
		MoveSpeed = 5f;
		NewSpeed = 4.5f;
	}

	/// <summary>
	/// Runs as a coroutine, and each tag check is independent. Tile tags map to flags with a turn:
	/// Left sets Back, Right sets Front, Front sets Left and Back sets Right.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider info)
	{
		if (info.gameObject.tag == "Left")
		{
			Push.Front = false;
			Push.Back = true;
			Push.Left = false;
			Push.Right = false;
		}
		if (info.gameObject.tag == "Right")
		{
			Push.Front = true;
			Push.Back = false;
			Push.Left = false;
			Push.Right = false;
		}
		if (info.gameObject.tag == "Front")
		{
			Push.Front = false;
			Push.Back = false;
			Push.Left = true;
			Push.Right = false;
		}
		if (info.gameObject.tag == "Back")
		{
			Push.Front = false;
			Push.Back = false;
			Push.Left = false;
			Push.Right = true;
		}
		if (info.gameObject.tag == "Changer")
		{
			MoveSpeed = NewSpeed;
		}
		if (info.gameObject.tag == "ChangeBack")
		{
			// OriginalSpeed is MoveSpeed as it was at Start.
			MoveSpeed = OriginalSpeed;
		}
		if (info.gameObject.tag == "Exit")
		{
			LevelResultGui.PageNumber = 1;
			// FixedUpdate keeps moving the part during this 0.175 second wait before it is
			// destroyed.
			yield return new WaitForSeconds(0.175f);
			UnityEngine.Object.Destroy(gameObject, 0f);
		}
		if (info.gameObject.tag == "Outline")
		{
			LevelResultGui.PageNumber = 2;
			// The flags are static, so clearing them stops every part that reads them.
			Push.Front = false;
			Push.Back = false;
			Push.Right = false;
			Push.Left = false;
			UnityEngine.Object.Instantiate(Sparks, new UnityEngine.Vector3(transform.position.x, transform.position.y - 0.5f, transform.position.z), UnityEngine.Quaternion.Euler(-90f, 0f, 0f));
			// Vector3 is a struct and position returns a copy, so each axis is changed on a copy
			// and written back, leaving the part one unit above Entrance.
			Vector3 position = transform.position;
			position.y = Entrance.transform.position.y + 1f;
			transform.position = position;
			position = transform.position;
			position.x = Entrance.transform.position.x;
			transform.position = position;
			position = transform.position;
			position.z = Entrance.transform.position.z;
			transform.position = position;
			// Deactivating stops FixedUpdate and further trigger calls for this part.
			gameObject.SetActive(false);
		}
	}

	public virtual void Start()
	{
		OriginalSpeed = MoveSpeed;
		if (Entrance == null)
		{
			// Looks the object up by exact name only when nothing was assigned in the inspector.
			Entrance = GameObject.Find("Enterance");
		}
	}

	public virtual void FixedUpdate()
	{
		bool flag = true;
		// SlowDown is read by name from PushAnimate every physics step: true slows the part; false
		// restores the original speed once and unsets it, so that the speed set by the Changer
		// triggers holds.
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(typeof(PushAnimate), "SlowDown"), true))
		{
			MoveSpeed = 3f;
		}
		if (RuntimeServices.EqualityOperator(UnityRuntimeServices.GetProperty(typeof(PushAnimate), "SlowDown"), false))
		{
			MoveSpeed = OriginalSpeed;
			RuntimeServices.SetProperty(typeof(PushAnimate), "SlowDown", null);
		}
		if (Push.Front == flag)
		{
			Pushed = true;
			// With the default 0.02 second fixed step and speed 5, each step moves the part 0.1
			// units along its local x axis.
			transform.Translate(UnityEngine.Vector3.left * Time.fixedDeltaTime * MoveSpeed);
		}
		if (Push.Back == flag)
		{
			Pushed = true;
			transform.Translate(UnityEngine.Vector3.right * Time.fixedDeltaTime * MoveSpeed);
		}
		if (Push.Left == flag)
		{
			Pushed = true;
			transform.Translate(UnityEngine.Vector3.back * Time.fixedDeltaTime * MoveSpeed);
		}
		if (Push.Right == flag)
		{
			Pushed = true;
			transform.Translate(UnityEngine.Vector3.forward * Time.fixedDeltaTime * MoveSpeed);
		}
	}

	public virtual void Main()
	{
	}
}
