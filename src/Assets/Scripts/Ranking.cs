/*
 * Turns a player's trophy count into the look of a rank screen and blanks a ten-line leaderboard.
 * ArangeRanked reads the count from PlayerInfo as a string and parses it. It fills three trophy
 * images for the count minus 100, the count itself and the count plus 100. It then picks one
 * 100-point band: Unranked below 100, then Bronze, Silver, Gold, Platinum and Diamond, with tiers
 * V down to I. That band decides the labels, text colour and background sprites. Both public
 * methods find their scene objects by name on every call and share only the scratch field
 * RankGameobject.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Attach this to a scene object and assign PlayerInfo, the five colours and both sprite arrays in
/// the Inspector before either public method runs. Every UI element is found by its exact name
/// through GameObject.Find, which only returns active objects. Renaming or deactivating an element
/// therefore makes the following GetComponent call throw a NullReferenceException.
/// </summary>
public class Ranking : MonoBehaviour {
	/// <summary>
	/// Scratch reference that is reassigned to each object found in turn. After a call it still
	/// points at the last object touched: RankVisualization_pnl for the rank screen, or
	/// Leader10_txt for the leaderboard. Nothing shown reads it between calls.
	/// </summary>
	GameObject RankGameobject;
	/// <summary>
	/// Source of both the trophy count, which is read as a string and parsed with int.Parse, and
	/// the trophy sprites. It must be assigned before ArangeRanked runs, or the first line of that
	/// method throws.
	/// </summary>
	public _playerInfo PlayerInfo;
	/// <summary>
	/// Text colour for the Unranked band (below 100) and the Bronze band (100 to 599). Each
	/// matching branch applies it to the division, position and point labels alike.
	/// </summary>
	public Color bronzeColor;
	/// <summary>
	/// Text colour for the Silver band, 600 to 1099, applied to all three rank labels.
	/// </summary>
	public Color silverColor;
	/// <summary>
	/// Text colour for the Gold band, 1100 to 1599.
	/// </summary>
	public Color goldColor;
	/// <summary>
	/// Text colour for the Platinum band, 1600 to 2099. The spelling of this field must stay as it
	/// is, because every Platinum branch refers to it by this name.
	/// </summary>
	public Color paltinumColor;
	/// <summary>
	/// Text colour for the Diamond band, 2100 and above, including the open-ended top tier.
	/// </summary>
	public Color diamondColor;
	/// <summary>
	/// Backgrounds indexed by band: 0 for Unranked and Bronze, 1 Silver, 2 Gold, 3 Platinum, 4
	/// Diamond. The same sprite goes on both CurrentRank_pnl and RankVisualization_pnl. The
	/// Inspector can resize this array, so indices 0 to 4 must exist or ArangeRanked throws
	/// IndexOutOfRangeException for the missing band.
	/// </summary>
	public Sprite[] RankBack = new Sprite[5];
	/// <summary>
	/// Separator images using the same band indexing as RankBack, 0 through 4. All five slots have
	/// to be filled for every band to render.
	/// </summary>
	public Sprite[] RankSeperator = new Sprite[5];

	// Use this for initialization
	void Start () {
		
	}



	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Runs top to bottom once per call. It sets the three trophy images first, regardless of band,
	/// then walks an else-if chain of 100-point ranges. The first matching range writes the labels
	/// and sprites and returns. Each branch sets the same six elements in the same order, so a new
	/// tier must copy the whole block. If it sets fewer elements, values from the previous call
	/// stay on screen. Example: 1350 matches 1300 to 1399, giving "Gold", "III", goldColor and
	/// sprite index 2.
	/// </summary>
	public void ArangeRanked() {
		// int.Parse throws FormatException for a non-numeric string and OverflowException for
		// values outside the int range. Nothing here catches either, so the rank screen stays
		// unchanged when that happens. Negative numbers parse fine and land in the Unranked
		// branch.
		int PlayerRank = int.Parse (PlayerInfo.GetPlayerTrophy ());
		// The previous-step image asks PlayerInfo for the sprite at the count minus 100. Example:
		// 150 requests 50. For counts below 100 the argument goes negative, and what
		// GetTrophySprite returns then is up to PlayerInfo.
		RankGameobject = GameObject.Find ("RankP_img");
		RankGameobject.GetComponent<Image> ().sprite = PlayerInfo.GetTrophySprite (PlayerRank - 100);
		// The middle image uses the unmodified count. Example: 150 requests 150.
		RankGameobject = GameObject.Find ("RankC_img");
		RankGameobject.GetComponent<Image> ().sprite = PlayerInfo.GetTrophySprite (PlayerRank);
		// The next-step image uses the count plus 100. Example: 150 requests 250. These three
		// calls always run before the band checks, so the images update even in the Unranked case.
		RankGameobject = GameObject.Find ("RankN_img");
		RankGameobject.GetComponent<Image> ().sprite = PlayerInfo.GetTrophySprite (PlayerRank + 100);
		// Any count below 100, including negatives, is Unranked. It shares colour and sprite index
		// 0 with Bronze and differs only in the labels.
		if (PlayerRank < 100) {
			RankGameobject = GameObject.Find ("Devision_txt");
			// The division label reads "Unranked", and the colour set on the next line keeps it in
			// the Bronze palette.
			RankGameobject.GetComponent<Text> ().text = "Unranked";
			RankGameobject.GetComponent<Text> ().color = bronzeColor;
			RankGameobject = GameObject.Find ("Position_txt");
			// The position label gets a single space instead of a tier numeral, so Unranked shows
			// no tier.
			RankGameobject.GetComponent<Text> ().text = " ";
			RankGameobject.GetComponent<Text> ().color = bronzeColor;
			RankGameobject = GameObject.Find ("RankPoing_txt");
			// The point label shows the raw parsed count in every branch, so 42 displays as "42"
			// and 1350 as "1350".
			RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
			RankGameobject.GetComponent<Text> ().color = bronzeColor;
			RankGameobject = GameObject.Find ("RankSeperator");
			// Separator index 0 is the one Bronze uses too.
			RankGameobject.GetComponent<Image> ().sprite = RankSeperator[0];
			RankGameobject = GameObject.Find ("CurrentRank_pnl");
			// The current-rank panel and the visualisation panel always receive the same RankBack
			// entry.
			RankGameobject.GetComponent<Image> ().sprite = RankBack[0];
			RankGameobject = GameObject.Find ("RankVisualization_pnl");
			RankGameobject.GetComponent<Image> ().sprite = RankBack[0];
			// Each branch returns after its last assignment, so no later range test runs. The
			// remaining branches test their lower bound again as well, which keeps each range
			// self-contained if the order of branches changes.
			return;
		}
		else if ((PlayerRank >= 100) && (PlayerRank < 200)) {
            RankGameobject = GameObject.Find("Devision_txt");
            RankGameobject.GetComponent<Text>().text = "Bronze";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("Position_txt");
            // The lowest Bronze hundred shows "V". Example: 180 gives Bronze V.
            RankGameobject.GetComponent<Text>().text = "V";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankPoing_txt");
            RankGameobject.GetComponent<Text>().text = PlayerRank.ToString();
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankSeperator");
            // Bronze keeps separator and background index 0, the same as Unranked.
            RankGameobject.GetComponent<Image>().sprite = RankSeperator[0];
            RankGameobject = GameObject.Find("CurrentRank_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            RankGameobject = GameObject.Find("RankVisualization_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            return;
        }
        else if ((PlayerRank >= 200) && (PlayerRank < 300))
        {
            // 200 to 299 is Bronze IV. Example: 250 lands here because the previous branch stopped
            // at 199.
            RankGameobject = GameObject.Find("Devision_txt");
            RankGameobject.GetComponent<Text>().text = "Bronze";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("Position_txt");
            RankGameobject.GetComponent<Text>().text = "IV";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankPoing_txt");
            RankGameobject.GetComponent<Text>().text = PlayerRank.ToString();
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankSeperator");
            RankGameobject.GetComponent<Image>().sprite = RankSeperator[0];
            RankGameobject = GameObject.Find("CurrentRank_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            RankGameobject = GameObject.Find("RankVisualization_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            return;
        }
        else if ((PlayerRank >= 300) && (PlayerRank < 400))
        {
			// 300 to 399 is Bronze III, with the same colour and sprites as the rest of Bronze.
			RankGameobject = GameObject.Find("Devision_txt");
			RankGameobject.GetComponent<Text>().text = "Bronze";
			RankGameobject.GetComponent<Text>().color = bronzeColor;
			RankGameobject = GameObject.Find("Position_txt");
			RankGameobject.GetComponent<Text>().text = "III";
			RankGameobject.GetComponent<Text>().color = bronzeColor;
			RankGameobject = GameObject.Find("RankPoing_txt");
			RankGameobject.GetComponent<Text>().text = PlayerRank.ToString();
			RankGameobject.GetComponent<Text>().color = bronzeColor;
			RankGameobject = GameObject.Find("RankSeperator");
			RankGameobject.GetComponent<Image>().sprite = RankSeperator[0];
			RankGameobject = GameObject.Find("CurrentRank_pnl");
			RankGameobject.GetComponent<Image>().sprite = RankBack[0];
			RankGameobject = GameObject.Find("RankVisualization_pnl");
			RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            return;
        }
        else if ((PlayerRank >= 400) && (PlayerRank < 500))
        {
            // 400 to 499 is Bronze II.
            RankGameobject = GameObject.Find("Devision_txt");
            RankGameobject.GetComponent<Text>().text = "Bronze";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("Position_txt");
            RankGameobject.GetComponent<Text>().text = "II";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankPoing_txt");
            RankGameobject.GetComponent<Text>().text = PlayerRank.ToString();
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankSeperator");
            RankGameobject.GetComponent<Image>().sprite = RankSeperator[0];
            RankGameobject = GameObject.Find("CurrentRank_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            RankGameobject = GameObject.Find("RankVisualization_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            return;
        }
        else if ((PlayerRank >= 500) && (PlayerRank < 600))
        {
            // 500 to 599 is Bronze I, the last Bronze tier. At 600 the colour and the sprite index
            // both change.
            RankGameobject = GameObject.Find("Devision_txt");
            RankGameobject.GetComponent<Text>().text = "Bronze";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("Position_txt");
            RankGameobject.GetComponent<Text>().text = "I";
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankPoing_txt");
            RankGameobject.GetComponent<Text>().text = PlayerRank.ToString();
            RankGameobject.GetComponent<Text>().color = bronzeColor;
            RankGameobject = GameObject.Find("RankSeperator");
            RankGameobject.GetComponent<Image>().sprite = RankSeperator[0];
            RankGameobject = GameObject.Find("CurrentRank_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            RankGameobject = GameObject.Find("RankVisualization_pnl");
            RankGameobject.GetComponent<Image>().sprite = RankBack[0];
            return;
        }		
			else if ((PlayerRank >= 600) && (PlayerRank < 700)) {
				// Silver starts at 600 and switches colour to silverColor and both sprite arrays
				// to index 1. Example: 640 gives Silver V.
				RankGameobject = GameObject.Find ("Devision_txt");
				RankGameobject.GetComponent<Text> ().text = "Silver";
				RankGameobject.GetComponent<Text> ().color = silverColor;
				RankGameobject = GameObject.Find ("Position_txt");
				RankGameobject.GetComponent<Text> ().text = "V";
				RankGameobject.GetComponent<Text> ().color = silverColor;
				RankGameobject = GameObject.Find ("RankPoing_txt");
				RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
				RankGameobject.GetComponent<Text> ().color = silverColor;
				RankGameobject = GameObject.Find ("RankSeperator");
				// Index 1 is used by every Silver tier, 600 through 1099.
				RankGameobject.GetComponent<Image> ().sprite = RankSeperator[1];
				RankGameobject = GameObject.Find ("CurrentRank_pnl");
				RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
				RankGameobject = GameObject.Find ("RankVisualization_pnl");
				RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
				return;
			}
					else if ((PlayerRank >= 700) && (PlayerRank < 800)) {
						// 700 to 799 is Silver IV.
						RankGameobject = GameObject.Find ("Devision_txt");
						RankGameobject.GetComponent<Text> ().text = "Silver";
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("Position_txt");
						RankGameobject.GetComponent<Text> ().text = "IV";
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("RankPoing_txt");
						RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("RankSeperator");
						RankGameobject.GetComponent<Image> ().sprite = RankSeperator[1];
						RankGameobject = GameObject.Find ("CurrentRank_pnl");
						RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
						RankGameobject = GameObject.Find ("RankVisualization_pnl");
						RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
					return;
					}
					else if ((PlayerRank >= 800) && (PlayerRank < 900)) {
						// 800 to 899 is Silver III.
						RankGameobject = GameObject.Find ("Devision_txt");
						RankGameobject.GetComponent<Text> ().text = "Silver";
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("Position_txt");
						RankGameobject.GetComponent<Text> ().text = "III";
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("RankPoing_txt");
						RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("RankSeperator");
						RankGameobject.GetComponent<Image> ().sprite = RankSeperator[1];
						RankGameobject = GameObject.Find ("CurrentRank_pnl");
						RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
						RankGameobject = GameObject.Find ("RankVisualization_pnl");
						RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
						return;
					}
   else if ((PlayerRank >= 900) && (PlayerRank < 1000)) {
		// 900 to 999 is Silver II.
		RankGameobject = GameObject.Find ("Devision_txt");
		RankGameobject.GetComponent<Text> ().text = "Silver";
		RankGameobject.GetComponent<Text> ().color = silverColor ;
		RankGameobject = GameObject.Find ("Position_txt");
		RankGameobject.GetComponent<Text> ().text = "II";
		RankGameobject.GetComponent<Text> ().color = silverColor ;
		RankGameobject = GameObject.Find ("RankPoing_txt");
		RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
		RankGameobject.GetComponent<Text> ().color = silverColor ;
		RankGameobject = GameObject.Find ("RankSeperator");
		RankGameobject.GetComponent<Image> ().sprite = RankSeperator[1];
		RankGameobject = GameObject.Find ("CurrentRank_pnl");
		RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
		RankGameobject = GameObject.Find ("RankVisualization_pnl");
		RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
		return;
						}
				else if ((PlayerRank >= 1000) && (PlayerRank < 1100)) {
						// 1000 to 1099 is Silver I, the top Silver tier before Gold at 1100.
						RankGameobject = GameObject.Find ("Devision_txt");
						RankGameobject.GetComponent<Text> ().text = "Silver";
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("Position_txt");
						RankGameobject.GetComponent<Text> ().text = "I";
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("RankPoing_txt");
						RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
						RankGameobject.GetComponent<Text> ().color = silverColor;
						RankGameobject = GameObject.Find ("RankSeperator");
						RankGameobject.GetComponent<Image> ().sprite = RankSeperator[1];
						RankGameobject = GameObject.Find ("CurrentRank_pnl");
						RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
						RankGameobject = GameObject.Find ("RankVisualization_pnl");
						RankGameobject.GetComponent<Image> ().sprite = RankBack[1];
						return;
						}
								else if ((PlayerRank >= 1100) && (PlayerRank < 1200)) {
								RankGameobject = GameObject.Find ("Devision_txt");
								RankGameobject.GetComponent<Text> ().text = "Gold";
								RankGameobject.GetComponent<Text> ().color = goldColor;
								RankGameobject = GameObject.Find ("Position_txt");
								RankGameobject.GetComponent<Text> ().text = "V";
								RankGameobject.GetComponent<Text> ().color = goldColor;
								// The point label gets goldColor assigned both before and after
								// its text. The end result matches the other branches, where
								// colour follows text.
								RankGameobject = GameObject.Find ("RankPoing_txt");
								RankGameobject.GetComponent<Text> ().color = goldColor;
								RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
								RankGameobject.GetComponent<Text> ().color = goldColor;
								RankGameobject = GameObject.Find ("RankSeperator");
								// Index 2 serves all five Gold tiers, 1100 to 1599.
								RankGameobject.GetComponent<Image> ().sprite = RankSeperator[2];
								RankGameobject = GameObject.Find ("CurrentRank_pnl");
								RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
								RankGameobject = GameObject.Find ("RankVisualization_pnl");
								RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
								return;
							}
									else if ((PlayerRank >= 1200) && (PlayerRank < 1300)) {
										// 1200 to 1299 is Gold IV.
										RankGameobject = GameObject.Find ("Devision_txt");
										RankGameobject.GetComponent<Text> ().text = "Gold";
										RankGameobject.GetComponent<Text> ().color = goldColor;
										RankGameobject = GameObject.Find ("Position_txt");
										RankGameobject.GetComponent<Text> ().text = "IV";
										RankGameobject.GetComponent<Text> ().color = goldColor;
										RankGameobject = GameObject.Find ("RankPoing_txt");
										RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
										RankGameobject.GetComponent<Text> ().color = goldColor;
										RankGameobject = GameObject.Find ("RankSeperator");
										RankGameobject.GetComponent<Image> ().sprite = RankSeperator[2];
										RankGameobject = GameObject.Find ("CurrentRank_pnl");
										RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
										RankGameobject = GameObject.Find ("RankVisualization_pnl");
										RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
										return;
									}
											else if ((PlayerRank >= 1300) && (PlayerRank < 1400)) {
												// 1300 to 1399 is Gold III. Example: 1350 resolves
												// here.
												RankGameobject = GameObject.Find ("Devision_txt");
												RankGameobject.GetComponent<Text> ().text = "Gold";
												RankGameobject.GetComponent<Text> ().color = goldColor;
												RankGameobject = GameObject.Find ("Position_txt");
												RankGameobject.GetComponent<Text> ().text = "III";
												RankGameobject.GetComponent<Text> ().color = goldColor;
												RankGameobject = GameObject.Find ("RankPoing_txt");
												RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
												RankGameobject.GetComponent<Text> ().color = goldColor;
												RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[2];
												RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
												RankGameobject = GameObject.Find ("RankVisualization_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
												return;
											}
													else if ((PlayerRank >= 1400) && (PlayerRank < 1500)) {
														// 1400 to 1499 is Gold II.
														RankGameobject = GameObject.Find ("Devision_txt");
														RankGameobject.GetComponent<Text> ().text = "Gold";
														RankGameobject.GetComponent<Text> ().color = goldColor;
														RankGameobject = GameObject.Find ("Position_txt");
														RankGameobject.GetComponent<Text> ().text = "II";
														RankGameobject.GetComponent<Text> ().color = goldColor;
														RankGameobject = GameObject.Find ("RankPoing_txt");
														RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
														RankGameobject.GetComponent<Text> ().color = goldColor;
														RankGameobject = GameObject.Find ("RankSeperator");
														RankGameobject.GetComponent<Image> ().sprite = RankSeperator[2];
														RankGameobject = GameObject.Find ("CurrentRank_pnl");
														RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
														RankGameobject = GameObject.Find ("RankVisualization_pnl");
														RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
														return;
													}
															else if ((PlayerRank >= 1500) && (PlayerRank < 1600)) {
													// 1500 to 1599 is Gold I, the top Gold tier.
													RankGameobject = GameObject.Find ("Devision_txt");
																RankGameobject.GetComponent<Text> ().text = "Gold";
																RankGameobject.GetComponent<Text> ().color = goldColor;
																RankGameobject = GameObject.Find ("Position_txt");
																RankGameobject.GetComponent<Text> ().text = "I";
																RankGameobject.GetComponent<Text> ().color = goldColor;
																RankGameobject = GameObject.Find ("RankPoing_txt");
																RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
																RankGameobject.GetComponent<Text> ().color = goldColor;
													RankGameobject = GameObject.Find ("RankSeperator");
													RankGameobject.GetComponent<Image> ().sprite = RankSeperator[2];
											RankGameobject = GameObject.Find ("CurrentRank_pnl");
											RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
												RankGameobject = GameObject.Find ("RankVisualization_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[2];
										return;
											}
										else if ((PlayerRank >= 1600) && (PlayerRank < 1700)) {
										// Platinum starts at 1600 and uses paltinumColor with
										// sprite index 3. Example: 1650 gives Platinum V.
										RankGameobject = GameObject.Find ("Devision_txt");
										RankGameobject.GetComponent<Text> ().text = "Platinum";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
										RankGameobject = GameObject.Find ("Position_txt");
										RankGameobject.GetComponent<Text> ().text = "V";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
												RankGameobject = GameObject.Find ("RankPoing_txt");
												RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
												RankGameobject.GetComponent<Text> ().color = paltinumColor;
												RankGameobject = GameObject.Find ("RankSeperator");
										// Index 3 serves every Platinum tier, 1600 to 2099.
										RankGameobject.GetComponent<Image> ().sprite = RankSeperator[3];
											RankGameobject = GameObject.Find ("CurrentRank_pnl");
											RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
												RankGameobject = GameObject.Find ("RankVisualization_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
											return;
											}
											else if ((PlayerRank >= 1700) && (PlayerRank < 1800)) {
												// 1700 to 1799 is Platinum IV.
												RankGameobject = GameObject.Find ("Devision_txt");
												RankGameobject.GetComponent<Text> ().text = "Platinum";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
												RankGameobject = GameObject.Find ("Position_txt");
												RankGameobject.GetComponent<Text> ().text = "IV";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("RankPoing_txt");
													RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
													RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[3];
												RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
													RankGameobject = GameObject.Find ("RankVisualization_pnl");
													RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
												return;
											}
											else if ((PlayerRank >= 1800) && (PlayerRank < 1900)) {
												// 1800 to 1899 is Platinum III.
												RankGameobject = GameObject.Find ("Devision_txt");
												RankGameobject.GetComponent<Text> ().text = "Platinum";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
												RankGameobject = GameObject.Find ("Position_txt");
												RankGameobject.GetComponent<Text> ().text = "III";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("RankPoing_txt");
													RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
													RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[3];
												RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
													RankGameobject = GameObject.Find ("RankVisualization_pnl");
													RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
												return;
					}
												else if ((PlayerRank >= 1900) && (PlayerRank < 2000)) {
													// 1900 to 1999 is Platinum II.
													RankGameobject = GameObject.Find ("Devision_txt");
													RankGameobject.GetComponent<Text> ().text = "Platinum";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("Position_txt");
													RankGameobject.GetComponent<Text> ().text = "II";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("RankPoing_txt");
													RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
													RankGameobject.GetComponent<Text> ().color = paltinumColor;
													RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[3];
												RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
													RankGameobject = GameObject.Find ("RankVisualization_pnl");
													RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
												return;
											}
													else if ((PlayerRank >= 2000) && (PlayerRank < 2100)) {
														// 2000 to 2099 is Platinum I, the last bounded tier
														// below Diamond.
														RankGameobject = GameObject.Find ("Devision_txt");
														RankGameobject.GetComponent<Text> ().text = "Platinum";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
														RankGameobject = GameObject.Find ("Position_txt");
														RankGameobject.GetComponent<Text> ().text = "I";
										RankGameobject.GetComponent<Text> ().color = paltinumColor;
														RankGameobject = GameObject.Find ("RankPoing_txt");
														RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
														RankGameobject.GetComponent<Text> ().color = paltinumColor;
														RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[3];
												RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
														RankGameobject = GameObject.Find ("RankVisualization_pnl");
														RankGameobject.GetComponent<Image> ().sprite = RankBack[3];
													return;
													}
															else if ((PlayerRank >= 2100) && (PlayerRank < 2200)) {
																// Diamond starts at 2100 and uses diamondColor with
																// the last sprite index, 4. Example: 2150 gives
																// Diamond V.
																RankGameobject = GameObject.Find ("Devision_txt");
																RankGameobject.GetComponent<Text> ().text = "Diamond";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																RankGameobject = GameObject.Find ("Position_txt");
																RankGameobject.GetComponent<Text> ().text = "V";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																RankGameobject = GameObject.Find ("RankPoing_txt");
																RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
																RankGameobject.GetComponent<Text> ().color = diamondColor;
																RankGameobject = GameObject.Find ("RankSeperator");
												// Index 4 is the highest slot the five-element
												// arrays hold, and every Diamond tier uses it.
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[4];
																RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																RankGameobject = GameObject.Find ("RankVisualization_pnl");
																RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
															return;
															}
																					else if ((PlayerRank >= 2200) && (PlayerRank < 2300)) {
																						// 2200 to 2299 is Diamond IV.
																						RankGameobject = GameObject.Find ("Devision_txt");
																						RankGameobject.GetComponent<Text> ().text = "Diamond";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																						RankGameobject = GameObject.Find ("Position_txt");
																						RankGameobject.GetComponent<Text> ().text = "IV";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																						RankGameobject = GameObject.Find ("RankPoing_txt");
																						RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
																						RankGameobject.GetComponent<Text> ().color = diamondColor;
																						RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[4];
																						RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																						RankGameobject = GameObject.Find ("RankVisualization_pnl");
																						RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																					return;
																					}
																							else if ((PlayerRank >= 2300) && (PlayerRank < 2400)) {
																								// 2300 to 2399 is Diamond III.
																								RankGameobject = GameObject.Find ("Devision_txt");
																								RankGameobject.GetComponent<Text> ().text = "Diamond";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																								RankGameobject = GameObject.Find ("Position_txt");
																								RankGameobject.GetComponent<Text> ().text = "III";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																								RankGameobject = GameObject.Find ("RankPoing_txt");
																								RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
																								RankGameobject.GetComponent<Text> ().color = diamondColor;
																								RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[4];
																								RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																								RankGameobject = GameObject.Find ("RankVisualization_pnl");
																								RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																							return;
																							}
																									else if ((PlayerRank >= 2400) && (PlayerRank < 2500)) {
																									// 2400 to 2499 is Diamond II. This branch has no
																									// return, but only the final else-if follows it, so
																									// control leaves the chain anyway.
																									RankGameobject = GameObject.Find ("Devision_txt");
																										RankGameobject.GetComponent<Text> ().text = "Diamond";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																										RankGameobject = GameObject.Find ("Position_txt");
																										RankGameobject.GetComponent<Text> ().text = "II";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																										RankGameobject = GameObject.Find ("RankPoing_txt");
																										RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
																										RankGameobject.GetComponent<Text> ().color = diamondColor;
																										RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[4];
																										RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																										RankGameobject = GameObject.Find ("RankVisualization_pnl");
																										RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																									}
																											else if (PlayerRank >= 2500) {
																												RankGameobject = GameObject.Find ("Devision_txt");
																												RankGameobject.GetComponent<Text> ().text = "Diamond";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																												RankGameobject = GameObject.Find ("Position_txt");
																												RankGameobject.GetComponent<Text> ().text = "I";
										RankGameobject.GetComponent<Text> ().color = diamondColor;
																												RankGameobject = GameObject.Find ("RankPoing_txt");
																												RankGameobject.GetComponent<Text> ().text = PlayerRank.ToString ();
																												RankGameobject.GetComponent<Text> ().color = diamondColor;
																												RankGameobject = GameObject.Find ("RankSeperator");
												RankGameobject.GetComponent<Image> ().sprite = RankSeperator[4];
																												RankGameobject = GameObject.Find ("CurrentRank_pnl");
												RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																												RankGameobject = GameObject.Find ("RankVisualization_pnl");
																												RankGameobject.GetComponent<Image> ().sprite = RankBack[4];
																											}
	}
	/// <summary>
	/// Sets the text of the ten labels named Leader1_txt through Leader10_txt to string.Empty. It
	/// only clears them and writes no entries, so anything that fills the leaderboard must run
	/// after this call. Each label must exist, be active and carry a Text component.
	/// </summary>
	public void ArrangeLeaderBoard(){
		// The labels are cleared in ascending order by their numbered names. If one is missing,
		// the exception stops the clearing there and leaves the later labels unchanged.
		RankGameobject = GameObject.Find ("Leader1_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader2_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader3_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader4_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader5_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader6_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader7_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader8_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		RankGameobject = GameObject.Find ("Leader9_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
		// Leader10_txt is the last one cleared, so RankGameobject keeps pointing to it after the
		// call.
		RankGameobject = GameObject.Find ("Leader10_txt");
		RankGameobject.GetComponent<Text> ().text = string.Empty;
	}
}
