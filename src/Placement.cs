/*
 * Turns a board tile into a spot for placing the piston type selected in PistonMenu. Each frame,
 * Update copies PistonMenu's enable flags into the Has* fields and its start flag into start. The
 * mouse handlers swap the tile's material for hover, click and not-allowed states. OnMouseDown
 * adjusts PistonMenu's four shared counts so that only the selected type's count ends up lower,
 * spawns that piston above the tile turned by RotationAxis, and sets PlaceLimit, which
 * OnMouseEnter clears a second after the pointer comes back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Placement : MonoBehaviour
{
	public Material Hover;

	public Material Click;

	public Material Normal;

	public Material NotAllowed;

	/// <summary>
	/// Yaw in degrees shared by every tile; magnet pistons spawn only at 0, 90, -90 or 180, each
	/// with its own prefab.
	/// </summary>
	[NonSerialized()]
	public static int RotationAxis;

	public bool start;

	public Transform AutoPiston;

	public Transform RepeaterPiston;

	public Transform MagnetPistonL;

	public Transform MagnetPistonB;

	public Transform MagnetPistonR;

	public Transform MagnetPistonF;

	public Transform SelfDestructPiston;

	public bool HasAuto;

	public bool HasRepeater;

	public bool HasSelfDestruct;

	public bool HasMagnet;

	public bool IsOn;

	/// <summary>
	/// Blocks further placements until OnMouseEnter clears it; it is set only when AllowM is true.
	/// </summary>
	private bool PlaceLimit;

	public Material White;

	/// <summary>
	/// When false, a selected magnet piston is not spawned and the tile shows NotAllowed on hover.
	/// </summary>
	public bool AllowM;

	[NonSerialized()]
	public static bool ResetSPos = false;

	public Placement()
	{
		AllowM = true;
	}

	static Placement()
	{
	}

	public virtual void Update()
	{
		bool flag = true;
		// The clear pass and the set pass together leave each Has* flag equal to its PistonMenu
		// enable flag.
		if (!PistonMenu.AutoEnabled)
		{
			HasAuto = false;
		}
		if (!PistonMenu.RepeaterEnabled)
		{
			HasRepeater = false;
		}
		if (!PistonMenu.MagnetEnabled)
		{
			HasMagnet = false;
		}
		if (!PistonMenu.SelfEnabled)
		{
			HasSelfDestruct = false;
		}
		if (PistonMenu.AutoEnabled == flag)
		{
			HasAuto = flag;
		}
		if (PistonMenu.RepeaterEnabled == flag)
		{
			HasRepeater = flag;
		}
		if (PistonMenu.MagnetEnabled == flag)
		{
			HasMagnet = flag;
		}
		if (PistonMenu.SelfEnabled == flag)
		{
			HasSelfDestruct = flag;
		}
		if (PistonMenu.start == flag)
		{
			start = flag;
		}
		if (!PistonMenu.start)
		{
			start = false;
		}
	}

	public virtual void OnTriggerExit(Collider info)
	{
		if (info.gameObject.tag == "Self-Destruct Piston")
		{
			renderer.material = Normal;
		}
	}

	/// <summary>
	/// Coroutine; PlaceLimit is cleared one second after entering, even if the pointer has left by
	/// then.
	/// </summary>
	public virtual IEnumerator OnMouseEnter()
	{
		bool flag = true;
		if (!start)
		{
			renderer.material = Hover;
			if (!AllowM && HasMagnet == flag)
			{
				renderer.material = NotAllowed;
			}
		}
		yield return new WaitForSeconds(1f);
		PlaceLimit = false;
	}

	public virtual IEnumerator OnMouseDown()
	{
		bool flag = true;
		// Every spawn below lowers all four counts, so each unselected count is raised first and
		// lowered back when the selected count is zero or below. Example with only HasAuto and
		// ALimit 2: RLimit, SLimit and MLimit go up by one, then the spawn takes one off all four,
		// leaving ALimit 1 and the others unchanged. With ALimit 0, the undo step restores the
		// others and nothing spawns.
		if (!PlaceLimit)
		{
			if (!start && AllowM == flag)
			{
				renderer.material = Click;
			}
			if (!HasAuto)
			{
				PistonMenu.ALimit += 1;
			}
			if (!HasRepeater)
			{
				PistonMenu.RLimit += 1;
			}
			if (!HasSelfDestruct)
			{
				PistonMenu.SLimit += 1;
			}
			if (!HasMagnet)
			{
				PistonMenu.MLimit += 1;
			}
			if (HasRepeater == flag)
			{
				if (PistonMenu.RLimit <= 0)
				{
					PistonMenu.MLimit -= 1;
					PistonMenu.ALimit -= 1;
					PistonMenu.SLimit -= 1;
				}
			}
			if (HasMagnet == flag)
			{
				// A magnet that cannot be placed, for lack of count or because AllowM is false,
				// undoes the raise of the other counts.
				if (PistonMenu.MLimit <= 0 || !AllowM)
				{
					PistonMenu.ALimit -= 1;
					PistonMenu.RLimit -= 1;
					PistonMenu.SLimit -= 1;
				}
			}
			if (HasAuto == flag)
			{
				if (PistonMenu.ALimit <= 0)
				{
					PistonMenu.MLimit -= 1;
					PistonMenu.RLimit -= 1;
					PistonMenu.SLimit -= 1;
				}
			}
			if (HasSelfDestruct == flag)
			{
				if (PistonMenu.SLimit <= 0)
				{
					PistonMenu.MLimit -= 1;
					PistonMenu.RLimit -= 1;
					PistonMenu.ALimit -= 1;
				}
			}
			if (HasAuto == flag)
			{
				if (PistonMenu.ALimit >= 1)
				{
					// Spawns two units above the tile, turned RotationAxis degrees about the y
					// axis.
					UnityEngine.Object.Instantiate(AutoPiston, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
					PistonMenu.ALimit -= 1;
					PistonMenu.MLimit -= 1;
					PistonMenu.SLimit -= 1;
					PistonMenu.RLimit -= 1;
					SoundFX.PlacePiston = flag;
					// Placing an auto piston facing 0 degrees on tutorial page 7 moves the
					// tutorial to page 8.
					if (Tutorial.Tut1Page == 7 && RotationAxis == 0)
					{
						Tutorial.Tut1Page = 8;
					}
				}
			}
			if (HasSelfDestruct == flag)
			{
				if (PistonMenu.SLimit >= 1)
				{
					UnityEngine.Object.Instantiate(SelfDestructPiston, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
					SoundFX.PlacePiston = flag;
					PistonMenu.ALimit -= 1;
					PistonMenu.MLimit -= 1;
					PistonMenu.RLimit -= 1;
					PistonMenu.SLimit -= 1;
					// The wait comes after the counts are taken, so the rest of this method,
					// including the repeater and magnet checks and PlaceLimit, runs a quarter
					// second later.
					yield return new WaitForSeconds(0.25f);
					renderer.material = White;
					gameObject.tag = "Normal";
				}
			}
			if (HasRepeater == flag)
			{
				if (PistonMenu.RLimit >= 1)
				{
					UnityEngine.Object.Instantiate(RepeaterPiston, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
					PistonMenu.SLimit -= 1;
					PistonMenu.RLimit -= 1;
					PistonMenu.ALimit -= 1;
					PistonMenu.MLimit -= 1;
					SoundFX.PlacePiston = flag;
				}
			}
			if (AllowM == flag)
			{
				if (HasMagnet == flag)
				{
					// Only one of the four rotation checks can match, so at most one magnet prefab
					// spawns per click.
					if (PistonMenu.MLimit >= 1 && RotationAxis == 180)
					{
						UnityEngine.Object.Instantiate(MagnetPistonF, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
						PistonMenu.MLimit -= 1;
						PistonMenu.RLimit -= 1;
						PistonMenu.ALimit -= 1;
						PistonMenu.SLimit -= 1;
						SoundFX.PlacePiston = flag;
					}
				}
				if (HasMagnet == flag)
				{
					if (PistonMenu.MLimit >= 1 && RotationAxis == 0)
					{
						UnityEngine.Object.Instantiate(MagnetPistonB, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
						PistonMenu.MLimit -= 1;
						PistonMenu.RLimit -= 1;
						PistonMenu.ALimit -= 1;
						PistonMenu.SLimit -= 1;
						SoundFX.PlacePiston = flag;
					}
				}
				if (HasMagnet == flag)
				{
					if (PistonMenu.MLimit >= 1 && RotationAxis == -90)
					{
						UnityEngine.Object.Instantiate(MagnetPistonR, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
						PistonMenu.MLimit -= 1;
						PistonMenu.RLimit -= 1;
						PistonMenu.ALimit -= 1;
						PistonMenu.SLimit -= 1;
						SoundFX.PlacePiston = flag;
					}
				}
				if (HasMagnet == flag)
				{
					if (PistonMenu.MLimit >= 1 && RotationAxis == 90)
					{
						UnityEngine.Object.Instantiate(MagnetPistonL, new UnityEngine.Vector3(transform.position.x, transform.position.y + 2f, transform.position.z), UnityEngine.Quaternion.Euler(0f, (float)RotationAxis, 0f));
						PistonMenu.MLimit -= 1;
						PistonMenu.RLimit -= 1;
						PistonMenu.ALimit -= 1;
						PistonMenu.SLimit -= 1;
						SoundFX.PlacePiston = flag;
					}
				}
				// Set even when nothing was spawned, so a failed click also blocks further tries
				// until OnMouseEnter clears it.
				PlaceLimit = flag;
			}
		}
	}

	public virtual void OnMouseUp()
	{
		bool flag = true;
		if (!start && AllowM == flag)
		{
			renderer.material = Hover;
		}
	}

	public virtual void OnMouseExit()
	{
		if (!start)
		{
			renderer.material = Normal;
		}
	}

	public virtual void Main()
	{
	}
}
