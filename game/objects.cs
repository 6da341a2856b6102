/*
 * Runs the main simulation screen. Start either generates a new board in arr with random
 * placements or restores a saved one from PlayerPrefs. Update refreshes the resource labels each
 * frame and checks the loss conditions. date advances the in-game calendar while the clock flag
 * bit is 0. Energy builds up about once a second from the plant counts, and each month it is
 * turned into money and contamination, with the result shown as a number in mText that drifts and
 * fades. Pause writes the state and board back to PlayerPrefs before loading the menu scene, and
 * Start reads those same keys back when "start" is 1.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using UnityEngine.UI;

[Serializable]
public class objects : MonoBehaviour
{
	public string Text;
	public GameObject gameov;
	public GameObject win;
	public Text mText;
	public float fadeSpeed = 1000f;
	public Image sign;
	public GameObject help;
	/// <summary>
	/// Board cells, addressed as row*10+column. A new game clears indices 1 to 179, while saving
	/// and restoring cover 11 to 169. Random placement skips indices ending in 0.
	/// </summary>
	public UnityScript.Lang.Array arr = new UnityScript.Lang.Array();
	/// <summary>
	/// While this is 0, Update hides the sign image every frame.
	/// </summary>
	public int pressed;
	public int comp;
	public Texture2D texture1;
	public Texture2D texture2;
	public Texture2D texture3;
	public Texture2D texture4;
	public Texture2D texture5;
	public Texture2D texture6;
	public Texture2D texture7;
	public Texture2D texture8;
	public Texture2D texture9;
	public Texture2D texture10;
	public Texture2D texture11;
	public Texture2D texture14;
	public Texture2D texture15;
	public Texture2D texture16;
	public Texture2D one;
	public Texture2D two;
	public Texture2D three;
	public Texture2D city11;
	public Texture2D city12;
	public Texture2D city13;
	public Texture2D city14;
	public Texture2D city21;
	public Texture2D city22;
	public Texture2D city23;
	public Texture2D city24;
	public Texture2D city25;
	public Texture2D city26;
	public Texture2D city27;
	public Texture2D city28;
	public Texture2D city29;
	public Text coal2;
	public Text nuke2;
	public Text wind2;
	public Text sun2;
	public Text energy2;
	public Text money2;
	public Text water2;
	public Text contamination2;
	/// <summary>
	/// Plant counts that drive the energy and contamination formulas in date. During board
	/// generation only coal and nuke are incremented.
	/// </summary>
	public int coal;
	public int nuke;
	public int wind;
	public int sun;
	public int water;
	/// <summary>
	/// Each month contamination drops by 0.2 per clrb and 0.5 per clrw.
	/// </summary>
	public int clrb;
	public int clrw;
	public int coall2;
	public int nukel2;
	public int windl2;
	public int sunl2;
	public int waterl2;
	public int clrbl2;
	public int clrw2;
	public int coall3;
	public int nukel3;
	public int windl3;
	public int sunl3;
	public int waterl3;
	public int clrbl3;
	public int clrw3;
	/// <summary>
	/// Clock switch: date runs only while this is 0. A win or a loss sets it to 1, which freezes
	/// the calendar.
	/// </summary>
	public int bit = 1;
	/// <summary>
	/// 1 while the monthly income number floats and fades. 0 holds it at (-16, 160) and cleared.
	/// </summary>
	public int bit2;
	public int bit3;
	/// <summary>
	/// Shown rounded as a percentage. The label turns white at 30 and red at 75, and 100 or more
	/// ends the game.
	/// </summary>
	public float contamination = 40f;
	public float energy;
	/// <summary>
	/// Dropping below zero ends the game in Update.
	/// </summary>
	public float money = 1000000f;
	public int currentmoney;
	public float timeLimit = 30f;
	/// <summary>
	/// Countdown to the next energy tick. date ticks when it falls to 1 and resets it to 2, so
	/// ticks come about once per second.
	/// </summary>
	public float timeLimit2 = 1f;
	/// <summary>
	/// Seconds left in the income popup. It is set to 4 and the animation stops at 1, so it lasts
	/// about three seconds.
	/// </summary>
	public float timeLimit3;
	public Text date2;
	public int year = 2015;
	public int month = 1;
	/// <summary>
	/// Advances by real seconds, so one in-game month (day 1 to 30) lasts about 29 seconds.
	/// </summary>
	public float day = 1f;
	public string string1;
	public string string2;
	public string string3;
	public string string4;

	/// <summary>
	/// Saves the calendar, resources, counts and cells 11 to 169 under the keys Start reads when
	/// "start" is 1, then loads the menu scene. Energy and money are truncated to int when saved.
	/// </summary>
	public virtual void Pause()
	{
		PlayerPrefs.SetInt("year",year);
		PlayerPrefs.SetInt("month",month);
		PlayerPrefs.SetFloat("day",day);
		PlayerPrefs.SetInt("energy",(int)energy);
		PlayerPrefs.SetInt("money",(int)money);
		PlayerPrefs.SetInt("coal",coal);
		PlayerPrefs.SetInt("nuke",nuke);
		PlayerPrefs.SetInt("wind",wind);
		PlayerPrefs.SetInt("sun",sun);
		PlayerPrefs.SetInt("water",water);
		PlayerPrefs.SetInt("clrb",clrb);
		PlayerPrefs.SetInt("clrw",clrw);
		PlayerPrefs.SetFloat("contamination",contamination);
		{
			for (var q = 11; q < 170; q++)
			{
				string1 = ("string" + q);
				// Each cell gets its own int key; for example, cell 42 is stored under "string42".
				// UnboxInt32 requires the cell to hold an int.
				PlayerPrefs.SetInt(string1,Boo.Lang.Runtime.RuntimeServices.UnboxInt32(arr[q]));
			}
		}
		if (bit == 1)
		{
			bit = 0;
		}
		else if (bit == 0)
		{
			bit = 1;
		}
		Application.LoadLevel("menu");
	}

	/// <summary>
	/// Branches on the "start" preference. 0 builds a fresh random board and shows the help object,
	/// 1 restores the keys Pause wrote, and 2 to 4 restore other key families. Any other value
	/// leaves the field defaults and an empty arr.
	/// </summary>
	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("start") == 0)
		{
			{
				for (var q = 1; q < 180; q++)
				{
					arr[q] = 0;
				}
			}
			// Fixed starting cells are set before any random pass. Every random pass needs an
			// empty (0) target, so these are never overwritten.
			arr[11] = 7;
			arr[89] = 5;
			arr[88] = 5;
			arr[87] = 5;
			arr[86] = 5;
			arr[85] = 5;
			arr[73] = 5;
			arr[72] = 5;
			arr[71] = 5;
			arr[164] = 10;
			arr[154] = 10;
			arr[143] = 5;
			arr[142] = 5;
			arr[141] = 5;
			arr[144] = 6;
			arr[74] = 6;
			arr[84] = 6;
			arr[63] = 7;
			arr[148] = 13;
			int r;
			int s;
			// Integer Random.Range excludes its maximum, so s is 5 to 9 and r is 11 to 168.
			s = UnityEngine.Random.Range(5,10);
			r = UnityEngine.Random.Range(11,169);
			{
				// Each rejected pick decrements placed, so the loop keeps going until exactly s
				// empty cells outside column 0 hold 8.
				for (var placed = 0; placed < s; placed++)
				{
					r = UnityEngine.Random.Range(11,169);
					if (r % 10 != 0)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r],0))
						{
							arr[r] = 8;
						}
						else
						{
							placed--;
						}
					}
					else
					{
						placed--;
					}
				}
			}
			r = UnityEngine.Random.Range(11,169);
			{
				// Places two 3x3 blocks. r (43 to 159, last digit 5 to 9) gets 22, and the eight
				// cells above and to the left get 7. For example, r = 55 also fills 54, 53, 45,
				// 44, 43, 35, 34 and 33. The last-digit test keeps r-2 in the same row and off
				// column 0. All nine cells must be empty, or the pick is retried.
				for (var placed = 0; placed < 2; placed++)
				{
					r = UnityEngine.Random.Range(43,160);
					if (!(r % 10 <= 4f))
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 1],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 2],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 10],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 11],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 12],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 20],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 21],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 22],0))
						{
							arr[r] = 22;
							arr[r - 1] = 7;
							arr[r - 2] = 7;
							arr[r - 10] = 7;
							arr[r - 11] = 7;
							arr[r - 12] = 7;
							arr[r - 20] = 7;
							arr[r - 21] = 7;
							arr[r - 22] = 7;
						}
						else
						{
							placed--;
						}
					}
					else
					{
						placed--;
					}
				}
			}
			r = UnityEngine.Random.Range(11,169);
			{
				// Same retry scheme for two 2x2 blocks: r gets 12, and r-1, r-10 and r-11 get 7.
				// The range starting at 32 keeps r-11 at 21 or above.
				for (var placed = 0; placed < 2; placed++)
				{
					r = UnityEngine.Random.Range(32,169);
					if (!(r % 10 <= 4f))
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 10],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 1],0) && Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r - 11],0))
						{
							arr[r] = 12;
							arr[r - 10] = 7;
							arr[r - 11] = 7;
							arr[r - 1] = 7;
						}
						else
						{
							placed--;
						}
					}
					else
					{
						placed--;
					}
				}
			}
			int north,south,west,east;
			// Places 1 or 2 cells of value 2, counting each in nuke. A candidate must be empty and
			// must not be in the listed indices. No orthogonal neighbour may hold 7, 12 or 22, and
			// at least one neighbour must hold 5 or 6.
			s = UnityEngine.Random.Range(1,3);
			r = UnityEngine.Random.Range(11,169);
			{
				for (var placed = 0; placed < s; placed++)
				{
					r = UnityEngine.Random.Range(11,169);
					if (r % 10 != 0)
					{
						north = r - 10;
						south = r + 10;
						west = r - 1;
						east = r + 1;
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r],0) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[north],7) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[north],12) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[north],22) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[south],7) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[south],12) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[south],22) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[west],7) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[west],12) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[west],22) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[east],7) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[east],12) && !Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[east],22))
						{
							if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[north],5) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[south],5) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[west],5) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[east],5) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[north],6) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[south],6) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[west],6) || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[east],6))
							{
								switch (r)
								{
									case 81:
									case 61:
									case 131:
									case 79:
									case 99:
									case 164:
										placed--;
										break;
									default:
										arr[r] = 2;
										nuke++;
										break;
								}
							}
							else
							{
								placed--;
							}
						}
						else
						{
							placed--;
						}
					}
					else
					{
						placed--;
					}
				}
			}
			// Places 8 to 14 cells of value 3 on empty cells outside column 0, counting each in
			// coal.
			s = UnityEngine.Random.Range(8,15);
			r = UnityEngine.Random.Range(11,169);
			{
				for (var placed = 0; placed < s; placed++)
				{
					r = UnityEngine.Random.Range(11,169);
					if (r % 10 != 0)
					{
						if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(arr[r],0))
						{
							arr[r] = 3;
							coal++;
						}
						else
						{
							placed--;
						}
					}
					else
					{
						placed--;
					}
				}
			}
			help.gameObject.SetActive(true);
		}
		else if (PlayerPrefs.GetInt("start") == 1)
		{
			{
				for (var q = 11; q < 170; q++)
				{
					string1 = ("string" + q);
					arr[q] = PlayerPrefs.GetInt(string1);
				}
			}
			money = PlayerPrefs.GetInt("money");
			coal = PlayerPrefs.GetInt("coal");
			nuke = PlayerPrefs.GetInt("nuke");
			wind = PlayerPrefs.GetInt("wind");
			sun = PlayerPrefs.GetInt("sun");
			water = PlayerPrefs.GetInt("water");
			year = PlayerPrefs.GetInt("year");
			month = PlayerPrefs.GetInt("month");
			day = PlayerPrefs.GetFloat("day");
			// Read as an int because Pause stored it truncated.
			energy = PlayerPrefs.GetInt("energy");
			clrb = PlayerPrefs.GetInt("clrb");
			clrw = PlayerPrefs.GetInt("clrw");
			contamination = PlayerPrefs.GetFloat("contamination");
		}
		else if (PlayerPrefs.GetInt("start") == 2)
		{
			{
				// Same restore using "st" cell keys and "s"-prefixed values. Branches 3 and 4 use
				// "str" and "stri" with the suffixes 2 and 3.
				for (var q = 11; q < 170; q++)
				{
					string2 = ("st" + q);
					arr[q] = PlayerPrefs.GetInt(string2);
				}
			}
			money = PlayerPrefs.GetInt("smoney");
			coal = PlayerPrefs.GetInt("scoal");
			nuke = PlayerPrefs.GetInt("snuke");
			wind = PlayerPrefs.GetInt("swind");
			sun = PlayerPrefs.GetInt("ssun");
			water = PlayerPrefs.GetInt("swater");
			year = PlayerPrefs.GetInt("syear");
			month = PlayerPrefs.GetInt("smonth");
			day = PlayerPrefs.GetFloat("sday");
			energy = PlayerPrefs.GetInt("senergy");
			clrb = PlayerPrefs.GetInt("sclrb");
			clrw = PlayerPrefs.GetInt("sclrw");
			contamination = PlayerPrefs.GetFloat("scontamination");
		}
		else if (PlayerPrefs.GetInt("start") == 3)
		{
			{
				for (var q = 11; q < 170; q++)
				{
					string3 = ("str" + q);
					arr[q] = PlayerPrefs.GetInt(string3);
				}
			}
			money = PlayerPrefs.GetInt("smoney2");
			coal = PlayerPrefs.GetInt("scoal2");
			nuke = PlayerPrefs.GetInt("snuke2");
			wind = PlayerPrefs.GetInt("swind2");
			sun = PlayerPrefs.GetInt("ssun2");
			water = PlayerPrefs.GetInt("swater2");
			year = PlayerPrefs.GetInt("syear2");
			month = PlayerPrefs.GetInt("smonth2");
			day = PlayerPrefs.GetFloat("sday2");
			energy = PlayerPrefs.GetInt("senergy2");
			clrb = PlayerPrefs.GetInt("sclrb2");
			clrw = PlayerPrefs.GetInt("sclrw2");
			contamination = PlayerPrefs.GetFloat("scontamination2");
		}
		else if (PlayerPrefs.GetInt("start") == 4)
		{
			{
				for (var q = 11; q < 170; q++)
				{
					string4 = ("stri" + q);
					arr[q] = PlayerPrefs.GetInt(string4);
				}
			}
			money = PlayerPrefs.GetInt("smoney3");
			coal = PlayerPrefs.GetInt("scoal3");
			nuke = PlayerPrefs.GetInt("snuke3");
			wind = PlayerPrefs.GetInt("swind3");
			sun = PlayerPrefs.GetInt("ssun3");
			water = PlayerPrefs.GetInt("swater3");
			year = PlayerPrefs.GetInt("syear3");
			month = PlayerPrefs.GetInt("smonth3");
			day = PlayerPrefs.GetFloat("sday3");
			energy = PlayerPrefs.GetInt("senergy3");
			clrb = PlayerPrefs.GetInt("sclrb3");
			clrw = PlayerPrefs.GetInt("sclrw3");
			contamination = PlayerPrefs.GetFloat("scontamination3");
		}
	}

	/// <summary>
	/// Runs every frame: handles Escape, refreshes the labels, drives the calendar and the income
	/// popup, and checks the end conditions.
	/// </summary>
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Pause();
		}
		if (pressed == 0)
		{
			sign.gameObject.SetActive(false);
		}
		coal2.text = (string.Empty + coal);
		nuke2.text = (string.Empty + nuke);
		wind2.text = (string.Empty + wind);
		sun2.text = (string.Empty + sun);
		energy2.text = (string.Empty + energy);
		money2.text = (string.Empty + money);
		water2.text = (string.Empty + water);
		contamination2.text = (UnityEngine.Mathf.Round(contamination) + "%");
		if (bit == 0)
		{
			date();
		}
		if (bit2 == 1)
		{
			if (!(timeLimit3 <= 1f))
			{
				mText.rectTransform.anchoredPosition = new Vector2(mText.rectTransform.anchoredPosition.x,mText.rectTransform.anchoredPosition.y - 0.3f);
				// Lerp with the frame time moves the colour part of the way toward clear each
				// frame. The number fades gradually while drifting down 0.3 units per frame.
				mText.color = Color.Lerp(mText.color,Color.clear,fadeSpeed * UnityEngine.Time.deltaTime / 20);
				timeLimit3 -= UnityEngine.Time.deltaTime;
			}else{
				bit2 = 0;
			}
		}
		else if (bit2 == 0)
		{
			mText.rectTransform.anchoredPosition = new Vector2(-16f,160f);
			// Color.Lerp clamps t to 1, so a factor of 100 sets the colour straight to clear. The
			// 10000 factors below also give the target colour directly.
			mText.color = Color.Lerp(mText.color,Color.clear,100f);
		}
		if (!(money >= 0))
		{
			gameov.gameObject.SetActive(true);
			bit = 1;
		}
		if (!(contamination < 30))
		{
			// The red check comes after this one, so red wins at 75 or more.
			contamination2.color = Color.Lerp(mText.color,Color.white,10000f);
		}
		if (!(contamination < 75))
		{
			contamination2.color = Color.Lerp(mText.color,Color.red,10000f);
		}
		if (!(contamination < 100))
		{
			gameov.gameObject.SetActive(true);
			bit = 1;
		}
	}

	/// <summary>
	/// Called each frame while bit is 0. It adds energy, advances day and settles the month at day
	/// 30.
	/// </summary>
	public virtual void date()
	{
		if (!(timeLimit2 <= 1))
		{
			timeLimit2 -= UnityEngine.Time.deltaTime;
		}else{
			timeLimit2 = 2;
			// Example: 10 coal, 1 nuke and 2 wind give (60+15+2)*50 = 3850 energy per tick.
			energy += (coal * 6 + nuke * 15 + wind * 1 + sun * 2 + water * 2) * 50;
		}
		// A win needs no coal, no nuke and more than 110000 stored energy. While that holds, day
		// stops advancing.
		if (nuke == 0 && coal == 0 && !(energy <= 110000))
		{
			win.gameObject.SetActive(true);
			bit = 1;
		}else{
			day += UnityEngine.Time.deltaTime;
		}
		if (!(day < 30))
		{
			// Monthly demand is 90000 to 109999. A surplus is divided by 2, since Range(2,3)
			// always returns 2, and a deficit by 4 or 5. Example: 150000 minus 100000 leaves
			// 50000, which gives 25000 money; -20000 divided by 4 gives -5000.
			energy -= UnityEngine.Random.Range(90000,110000);
			if (!(energy >= 0))
			{
				currentmoney = (int)UnityEngine.Mathf.Round(energy / UnityEngine.Random.Range(4,6));
			}else{
				currentmoney = (int)UnityEngine.Mathf.Round(energy / UnityEngine.Random.Range(2,3));
			}
			// Example: 10 coal, 1 nuke and 5 clrw add 5 + 4 - 2.5 = 6.5 points.
			contamination += coal * 0.5f + nuke * 4f - clrb * 0.2f - clrw * 0.5f;
			month++;
			day = 1;
			money += currentmoney;
			energy = 0;
			mText.text = (string.Empty + currentmoney);
			if (currentmoney < 0)
			{
				mText.color = Color.Lerp(mText.color,Color.red,10000f);
			}
			else
			{
				mText.color = Color.Lerp(mText.color,Color.green,10000f);
			}
			// Starts the popup animation in Update.
			bit2 = 1;
			timeLimit3 = 4f;
		}
		// month goes up only at settlement, one step at a time, so checking for 13 is enough to
		// roll the year.
		if (month == 13)
		{
			year++;
			month = 1;
		}
		date2.text = (year + "." + month + "." + UnityEngine.Mathf.Round(day));
	}

	/// <summary>
	/// Resets the shared "zoomed" preference that panel polls to decide whether to hide its
	/// controls.
	/// </summary>
	public virtual void Main()
	{
		PlayerPrefs.SetInt("zoomed",0);
	}

}
