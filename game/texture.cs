/*
 * Each instance is one tile of a grid whose cell codes live in the arr array of the objects
 * component on obj. Start turns the tile's world position into a cell index once. Update then
 * reads that cell every frame and sets the tile's texture from its code; code 7 cells also look at
 * nearby cells for 12 or 22. OnMouseDown applies the pending action held in the shared comp field.
 * With comp 0 it demolishes the building in the cell and refunds money; other comp values build on
 * a suitable cell, charge money, raise the matching counter and reset comp to 0. A small cube
 * marker can show Level for some building codes, and upgrade raises Level up to 4.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class texture : MonoBehaviour
{
	/// <summary>
	/// Every read and write of grid state fetches the objects component from this GameObject anew.
	/// Without that component, GetComponent returns null and the first access to arr throws, both
	/// in Update and on click.
	/// </summary>
	public GameObject obj;

	public Image Indicator;

	/// <summary>
	/// Set once in Start to the tile's world x plus one, truncated toward zero. For example, 2.0
	/// and 2.6 both give 3.
	/// </summary>
	public int PosX;

	/// <summary>
	/// Set the same way from world z, and joined after PosX to build Key.
	/// </summary>
	public int PosZ;

	/// <summary>
	/// The decimal text of PosX followed by PosZ. It only serves as the step from which pos is
	/// parsed.
	/// </summary>
	public string Key;

	/// <summary>
	/// The index into arr for this tile. PosX 3 and PosZ 5 give Key "35" and pos 35, so with
	/// single-digit coordinates a step of 10 changes PosX by one and a step of 1 changes PosZ by
	/// one.
	/// </summary>
	public int pos;

	/// <summary>
	/// The four neighbor indices are filled only when a comp 2 build is attempted. They are not
	/// kept in step with pos otherwise.
	/// </summary>
	public int NorthIndex;

	public int SouthIndex;

	public int WestIndex;

	public int EastIndex;

	/// <summary>
	/// A copy of arr[pos] taken at the top of each Update. Only the marker check uses it; the
	/// texture checks read arr again.
	/// </summary>
	public int code;

	/// <summary>
	/// When bit is 1, the next Update for a marker code creates the cube and moves bit to 2. Marker
	/// retexturing only runs while bit is 2.
	/// </summary>
	public int bit;

	/// <summary>
	/// A value of 0 asks Update to texture the marker by Level. Ready goes back to 1 once a Level
	/// 1, 2 or 3 texture is applied.
	/// </summary>
	public int Ready;

	/// <summary>
	/// Starts at 1 and is raised by upgrade to at most 4. Only Levels 1 to 3 have marker textures.
	/// </summary>
	public int Level;

	/// <summary>The marker cube, kept so that a later Ready reset textures the same cube.</summary>
	GameObject marker;

	/// <summary>
	/// With bit starting at 2, no cube is created until bit is set to 1. With Ready at 1, no marker
	/// texture is applied until Ready becomes 0.
	/// </summary>
	public texture()
	{
		bit = 2;
		Ready = 1;
		Level = 1;
	}

	/// <summary>
	/// pos is computed only here, so moving the tile afterward leaves it pointing at its old cell.
	/// </summary>
	public virtual void Start()
	{
		PosX = (int)(transform.position.x + 1f);
		PosZ = (int)(transform.position.z + 1f);
		// op_Addition with a string operand concatenates text, so the numbers are joined, not
		// summed. PosX 3 gives "3", then adding PosZ 5 gives "35".
		Key = RuntimeServices.op_Addition(PosX, string.Empty);
		Key = RuntimeServices.op_Addition(Key, RuntimeServices.op_Addition(PosZ, string.Empty));
		// For single-digit coordinates, parsing the joined digits gives PosX * 10 + PosZ.
		pos = int.Parse(Key);
	}

	/// <summary>
	/// The checks are separate ifs, but arr[pos] holds one value, so at most one texture branch
	/// runs per frame. Codes 0, 5, 6 and 13 all use texture1, and a code outside the listed values
	/// leaves the current texture unchanged.
	/// </summary>
	public virtual void Update()
	{
		code = RuntimeServices.UnboxInt32(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos]);
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture1;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 1))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture2;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 2))
		{
			// While the cell holds code 2, its coordinates are written to PlayerPrefs every frame.
			// If several cells hold 2, whichever updates last in the frame leaves its values
			// stored.
			PlayerPrefs.SetInt("nukeposx", PosX);
			PlayerPrefs.SetInt("nukeposz", PosZ);
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture3;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 3))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture4;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 4))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture5;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 5))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture1;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 6))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture1;
		}
		// A code 7 cell picks a city texture from the first match in a fixed order. It checks
		// offsets +1, +11 and +10 for code 12, then +10, +20, +1, +11, +21, +2, +12 and +22 for
		// code 22. All offsets are at or above pos, so only cells with equal or higher PosX and
		// PosZ are consulted.
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 7))
		{
			// A 12 at +1 wins over everything else. For example, if arr[pos + 1] is 12 and arr[pos
			// + 10] is 22, the tile gets city13.
			if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 1], 12))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city13;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 11], 12))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city14;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 10], 12))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city12;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 10], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city22;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 20], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city23;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 1], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city24;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 11], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city25;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 21], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city26;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 2], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city27;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 12], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city28;
			}
			else if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos + 22], 22))
			{
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city29;
			}
			else
			{
				// A code 7 with no matching 12 or 22 nearby looks like an empty cell.
				GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture1;
			}
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 8))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture8;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 9))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture6;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 10))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture10;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 11))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture11;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 12))
		{
			// Code 12 and code 22 cells themselves use city11 and city21; the code 7 cells above
			// look toward these codes.
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city11;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 22))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).city21;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 13))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture1;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 14))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture14;
		}
		if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 15))
		{
			GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).texture15;
		}
		// Only codes 1, 4, 9, 11 and 14 get a marker. OnMouseDown counts these under wind, sun,
		// water and clrb, while codes 2, 3 and 15 get none.
		if (code == 1 || code == 4 || code == 9 || code == 11 || code == 14)
		{
			if (bit == 1)
			{
				// The cube is a 0.3 scale primitive placed 0.35 along +x, 1 up and 0.35 along -z
				// from the tile's position.
				marker = GameObject.CreatePrimitive(PrimitiveType.Cube);
				marker.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
				marker.transform.position = new Vector3(transform.position.x + 0.35f, transform.position.y + 1f, transform.position.z - 0.35f);
				bit = 2;
			}
			// If Level is 4, none of the three branches matches. Ready then stays 0 and the check
			// repeats every frame.
			if (bit == 2 && Ready == 0)
			{
				if (Level == 1)
				{
					marker.GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).one;
					Ready = 1;
				}
				else if (Level == 2)
				{
					marker.GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).two;
					Ready = 1;
				}
				else if (Level == 3)
				{
					marker.GetComponent<Renderer>().material.mainTexture = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).three;
					Ready = 1;
				}
			}
		}
	}

	/// <summary>
	/// Runs only while the left button is held and the shared pressed flag is 1. After any left
	/// click, pressed is set to 0 whether or not the cell changed, so another action needs pressed
	/// set to 1 again.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (Input.GetMouseButton(0))
		{
			if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).pressed == 1)
			{
				// Demolish mode. Because comp stays 0 here, none of the build branches below can
				// match in the same click.
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 0)
				{
					// Each demolish branch decrements the building count, resets the cell and
					// refunds money: wind 1500, nuke 5000, coal 2000, sun 1000, and 1500 for codes
					// 9, 11, 14 and 15. The new cell value (0, 5 or 10) matches none of the later
					// demolish checks, so one click removes at most one building.
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 1))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).wind--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 0;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 1500;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 2))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).nuke--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 0;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 5000;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 3))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).coal--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 0;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 2000;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 4))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).sun--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 0;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 1000;
					}
					// Codes 9 and 11 revert to 5 and 10 instead of 0, so the underlying cell type
					// comes back when the plant on it is removed.
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 9))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).water--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 5;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 1500;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 11))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).water--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 10;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 1500;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 14))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).clrb--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 0;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 1500;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 15))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).clrw--;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 0;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money += 1500;
					}
				}
				// Each build needs an empty cell (0), except for comp 9. It writes comp into the
				// cell and resets comp to 0, so later build checks in the same click fail and at
				// most one building goes up. A wind build costs 5000 against a 1500 refund.
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 1 && RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
				{
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 5000;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).wind++;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
				}
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 2 && RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
				{
					// For pos 35, the neighbors are North 25, South 45, West 34 and East 36.
					NorthIndex = pos - 10;
					SouthIndex = pos + 10;
					WestIndex = pos - 1;
					EastIndex = pos + 1;
					// At least one of the four neighbors must hold code 5 or 6.
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[NorthIndex], 5) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[SouthIndex], 5) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[WestIndex], 5) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[EastIndex], 5) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[NorthIndex], 6) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[SouthIndex], 6) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[WestIndex], 6) || RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[EastIndex], 6))
					{
						// None of the four neighbors may hold code 7. If either condition fails,
						// nothing is charged and comp stays 2.
						if (!RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[NorthIndex], 7) && !RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[SouthIndex], 7) && !RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[WestIndex], 7) && !RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[EastIndex], 7))
						{
							((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 35000;
							((objects)(object)obj.gameObject.GetComponent(typeof(objects))).nuke++;
							((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp;
							((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
						}
					}
				}
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 3 && RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
				{
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 15000;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).coal++;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
				}
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 4 && RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
				{
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 7000;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).sun++;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
				}
				// Water builds on a cell holding 5, turning it into 9, or on a cell holding 10,
				// turning it into 11; either costs 7000. After a 5 becomes 9, the following check
				// for 10 does not match, so one click builds only once.
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 9)
				{
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 5))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 7000;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).water++;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = ((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
					}
					if (RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 10))
					{
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 7000;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).water++;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 11;
						((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
					}
				}
				// Codes 14 and 15 are built on an empty cell for 2500 and refunded 1500 on demolish.
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 14 && RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
				{
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 2500;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).clrb++;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 14;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
				}
				// Same pattern as the code 14 build above, but it raises clrw instead of clrb.
				if (((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp == 15 && RuntimeServices.EqualityOperator(((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos], 0))
				{
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).money -= 2500;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).clrw++;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).arr[pos] = 15;
					((objects)(object)obj.gameObject.GetComponent(typeof(objects))).comp = 0;
				}
			}
			((objects)(object)obj.gameObject.GetComponent(typeof(objects))).pressed = 0;
		}
	}

	/// <summary>
	/// Raises Level by one, up to 4, through upgrade. The marker texture only changes later if
	/// Ready is set to 0.
	/// </summary>
	public virtual void Confirm()
	{
		upgrade();
	}

	public virtual void Cancel()
	{
	}

	/// <summary>
	/// Level goes 1, 2, 3, 4 over three calls; further calls leave it at 4.
	/// </summary>
	public virtual void upgrade()
	{
		if (Level < 4)
		{
			Level++;
		}
	}

	public virtual void Main()
	{
	}
}
