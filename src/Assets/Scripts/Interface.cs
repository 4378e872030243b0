/*
 * Drives a customization screen where the player steps through five tables, five card decks and
 * five extra-card sets, one category at a time. Start restores the three saved choices from
 * PlayerPrefs, marks the table tab as active, draws the screen through EditInerface and then asks
 * for an interstitial ad. The ChangeTable, ChangeCard and ChangeExtra handlers switch the active
 * category in buttonSelected, and Previous and Next move that category's index between 0 and 4.
 * Each of these handlers ends by calling EditInerface, which saves the active choice, refreshes
 * the name text and preview images, and enables Next only when the player's achievement count
 * reaches that category's threshold. Every UI object is looked up by name on each refresh, so the
 * scene must contain objects with exactly those names.
 */
using UnityEngine;
using UnityEngine.UI;

public class Interface : MonoBehaviour {
	/// <summary>
	/// Scratch reference reused for every GameObject.Find lookup; it only holds whichever object
	/// was found last and carries no state between calls.
	/// </summary>
	GameObject InterfaceGameboject;

	/// <summary>
	/// One sprite per table, indexed directly by tableNumber (0 to 4).
	/// </summary>
	public Sprite[] Table = new Sprite[5];
	/// <summary>
	/// Eight sprites per deck, stored back to back, so deck d occupies indexes d*8 to d*8+7; 5
	/// decks times 8 gives the 40 slots.
	/// </summary>
	public Sprite[] CardDeck = new Sprite[40];
	/// <summary>
	/// Four sprites per extra-card set, so set e occupies indexes e*4 to e*4+3; 5 sets times 4
	/// gives the 20 slots.
	/// </summary>
	public Sprite[] ExtraCard = new Sprite[20];
	public Sprite[] Icon = new Sprite[5];
	/// <summary>
	/// Index 0 is the sprite for an inactive category tab and index 1 is the sprite for the active
	/// one.
	/// </summary>
	public Sprite[] Selection = new Sprite[2];
	public _playerInfo playerInfo;

	/// <summary>
	/// Display names are indexed by the same 0 to 4 numbers as the sprite arrays, so each array
	/// must keep five entries in matching order.
	/// </summary>
	private string[] TableName = new string[] {"Green Table", "Dust Table", "Wood Solid Table", "The Bamboo Table", "Best Table"};
	private string[] CardDeckName = new string[] {"Default CardDeck", "Simple CardDeck", "New CardDeck", "Old CardDeck", "Special CardDeck"};
	private string[] ExtraCardName = new string[] {"Default ExtraCards", "Simple ExtraCards", "New ExtraCards", "Old ExtraCards", "Special ExtraCards"};
	/// <summary>
	/// The current choices are static, so they are shared by all instances of this component and
	/// can be read through the class name; they are also written to PlayerPrefs by EditInerface.
	/// </summary>
	public static int tableNumber;
	public static int cardDeckNumber;
	public static int extraCardNumber;
	public static int iconNumber;
	/// <summary>
	/// Active category: 0 is table, 1 is card deck, 2 is extra cards; both EditInerface and
	/// Previous/Next switch on it, and other values match no case.
	/// </summary>
	private int buttonSelected;
	/// <summary>
	/// The three colors share the RGB of the ChangeExtra_btn image and differ only in alpha: 0
	/// hides an image, 1 shows it fully and 0.3 dims it.
	/// </summary>
	private Color spriteColor0;
	private Color spriteColor1;
	private Color spriteColorFaded;

	// Use this for initialization
	void Start () {
		InterfaceGameboject = GameObject.Find ("ChangeTable_btn");
		// Shows the table tab as active, which matches buttonSelected being set to 0 below.
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [1];
		InterfaceGameboject = GameObject.Find ("ChangeDeck_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ChangeExtra_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		// Color is a struct, so each of these three lines takes its own copy, and changing one
		// alpha below leaves the others and the button's image untouched.
		spriteColor0 = InterfaceGameboject.GetComponent<Image>().color;
		spriteColor1 = InterfaceGameboject.GetComponent<Image>().color;
		spriteColorFaded = InterfaceGameboject.GetComponent<Image>().color;
		spriteColor0.a = 0.0f;
		spriteColor1.a = 1.0f;
		spriteColorFaded.a = 0.3f;

		buttonSelected = 0;
		// PlayerPrefs.GetInt returns 0 when the key is missing, so on a first run every category
		// starts at its first entry.
		tableNumber = PlayerPrefs.GetInt ("TableNumber");
		cardDeckNumber = PlayerPrefs.GetInt ("CardDeckNumber");
		extraCardNumber = PlayerPrefs.GetInt ("ExtraCardNumber");
		// Draws the screen for the table category using the values just loaded; this must run
		// after the three loads, or the previews would show the default zeros.
		EditInerface ();
		CallForAdd ();
	}

	/// <summary>
	/// Calls the shared _AdMob instance to request an interstitial and then show it, in that order
	/// and back to back.
	/// </summary>
	public void CallForAdd () {
		_AdMob.instance.RequestInterstitial();
		_AdMob.instance.ShowInterstitial();
	}

	/// <summary>
	/// Redraws the screen for the active category and saves that category's current choice to
	/// PlayerPrefs. The inactive categories keep their saved values and are shown hidden or dimmed.
	/// </summary>
	public void EditInerface () { 
		// The achievement count comes from playerInfo as a string; int.Parse throws if it is not a
		// whole number, and in that case none of the updates below take place.
		int playerAchievement = int.Parse(playerInfo.GetPlayerAchievement ());

		switch (buttonSelected) {
		case 0:	// Table
			// Only the active category's key is written, so switching tabs saves the value that
			// was on screen.
			PlayerPrefs.SetInt ("TableNumber", tableNumber);

			// Text
			InterfaceGameboject = GameObject.Find ("NameOfProduct_txt");
			InterfaceGameboject.GetComponent<Text> ().text = TableName [tableNumber];

			// Button
			if(tableNumber == 0) {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
			} else if (tableNumber == 4) {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			} else {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
			}

			// Condition
			if (tableNumber == 0 && playerAchievement < 3) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (tableNumber == 1 && playerAchievement < 7) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (tableNumber == 2 && playerAchievement < 11) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (tableNumber == 3 && playerAchievement < 15) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}

			// CurrentSelection
			InterfaceGameboject = GameObject.Find ("CurrentSelection_img");
			// In table mode the large CurrentSelection image shows the table sprite at full alpha.
			InterfaceGameboject.GetComponent<Image> ().sprite = Table [tableNumber];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;

			// CardPreview
			InterfaceGameboject = GameObject.Find ("CardPreview1_img");
			// The three card previews are hidden (alpha 0) in table mode; their sprites are left
			// as they were.
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("CardPreview2_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("CardPreview3_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;

			// TablePreview
			InterfaceGameboject = GameObject.Find ("TablePreview_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = Table [tableNumber];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;

			// ExtraCard
			InterfaceGameboject = GameObject.Find ("ExtraCard1_img");
			// Extra-card slots get set e's four sprites, e*4 to e*4+3, but stay invisible in table
			// mode. Example: extraCardNumber 2 loads indexes 8 to 11.
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("ExtraCard2_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 1];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("ExtraCard3_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 2];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("ExtraCard4_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 3];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;

			// DeckPreview
			InterfaceGameboject = GameObject.Find ("DeckPreview1_img");
			// Deck slots get deck d's eight sprites, d*8 to d*8+7, also hidden here. Example:
			// cardDeckNumber 2 loads indexes 16 to 23.
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview2_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 1];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview3_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 2];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview4_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 3];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview5_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 4];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview6_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 5];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview7_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 6];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			InterfaceGameboject = GameObject.Find ("DeckPreview8_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 7];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
			break;
		case 1: // Card Deck
			// Saves the deck index under the same key that Start reads back.
			PlayerPrefs.SetInt ("CardDeckNumber", cardDeckNumber);
			// Text
			InterfaceGameboject = GameObject.Find ("NameOfProduct_txt");
			InterfaceGameboject.GetComponent<Text> ().text = CardDeckName [cardDeckNumber];

			// Button
			if(cardDeckNumber == 0) {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
			} else if (cardDeckNumber == 4) {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			} else {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
			}

			// Condition
			if (cardDeckNumber == 0 && playerAchievement < 1) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (cardDeckNumber == 1 && playerAchievement < 5) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (cardDeckNumber == 2 && playerAchievement < 9) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (cardDeckNumber == 3 && playerAchievement < 13) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}

			// CardPreview
			InterfaceGameboject = GameObject.Find ("CardPreview1_img");
			// The three card previews show every second sprite of the deck: offsets 0, 2 and 4.
			// Example: deck 1 shows indexes 8, 10 and 12.
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("CardPreview2_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 2];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("CardPreview3_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 4];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;

			// DeckPreview
			InterfaceGameboject = GameObject.Find ("CurrentSelection_img");
			// The large table image is hidden in deck mode, and all eight deck slots are shown at
			// full alpha.
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;
				InterfaceGameboject = GameObject.Find ("DeckPreview1_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview2_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 1];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview3_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 2];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview4_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 3];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview5_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 4];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview6_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 5];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview7_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 6];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
				InterfaceGameboject = GameObject.Find ("DeckPreview8_img");
				InterfaceGameboject.GetComponent<Image> ().sprite = CardDeck [cardDeckNumber * 8 + 7];
				InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;

			// TablePreview
			InterfaceGameboject = GameObject.Find ("TablePreview_img");
			// The table preview and the extra cards are dimmed to alpha 0.3 but keep the sprites
			// set during an earlier refresh.
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;

			// ExtraCard
			InterfaceGameboject = GameObject.Find ("ExtraCard1_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("ExtraCard2_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("ExtraCard3_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("ExtraCard4_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			break;
		case 2:	// Extra Cards
			// Saves the extra-card index under the key that Start reads.
			PlayerPrefs.SetInt ("ExtraCardNumber", extraCardNumber);
			// Text
			InterfaceGameboject = GameObject.Find ("NameOfProduct_txt");
			InterfaceGameboject.GetComponent<Text> ().text = ExtraCardName [extraCardNumber];

			// Button
			if(extraCardNumber == 0) {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
			} else if (extraCardNumber == 4) {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			} else {
				InterfaceGameboject = GameObject.Find ("Previous_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = true;
			}

			// Condition
			if (extraCardNumber == 0 && playerAchievement < 2) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (extraCardNumber == 1 && playerAchievement < 6) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (extraCardNumber == 2 && playerAchievement < 10) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}
				else if (extraCardNumber == 3 && playerAchievement < 14) {
				InterfaceGameboject = GameObject.Find ("Next_btn");
				InterfaceGameboject.GetComponent<Button> ().interactable = false;
			}

			// CardPreview
			InterfaceGameboject = GameObject.Find ("CardPreview1_img");
			// Card previews show the set's first three sprites in reverse order: offsets 2, 1, 0.
			// Example: set 3 shows indexes 14, 13 and 12.
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 2];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("CardPreview2_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 1];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("CardPreview3_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;

			// CurrentSelection
			InterfaceGameboject = GameObject.Find ("CurrentSelection_img");
			// The large table image is hidden in extra-card mode.
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor0;

			// ExtraCard
			InterfaceGameboject = GameObject.Find ("ExtraCard1_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("ExtraCard2_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 1];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("ExtraCard3_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 2];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;
			InterfaceGameboject = GameObject.Find ("ExtraCard4_img");
			InterfaceGameboject.GetComponent<Image> ().sprite = ExtraCard [extraCardNumber * 4 + 3];
			InterfaceGameboject.GetComponent<Image> ().color = spriteColor1;

			// TablePreview
			InterfaceGameboject = GameObject.Find ("TablePreview_img");
			// The table and deck previews are dimmed to alpha 0.3, and their sprites are left
			// unchanged.
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;

			// DeckPreview
			InterfaceGameboject = GameObject.Find ("DeckPreview1_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview2_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview3_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview4_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview5_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview6_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview7_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			InterfaceGameboject = GameObject.Find ("DeckPreview8_img");
			InterfaceGameboject.GetComponent<Image> ().color = spriteColorFaded;
			break;
		}
	}
		
	/// <summary>
	/// Steps the active category back by one, staying at 0, and redraws; the redraw also saves the
	/// new value.
	/// </summary>
	public void Previous() {
		switch (buttonSelected) {
		case 0:	// Table
			// The bound check keeps the index at 0 or above even if this is called while
			// Previous_btn is disabled.
			if (tableNumber > 0) {
				tableNumber--;
			}
			EditInerface();
			break;
		case 1:	// Card Deck
			if (cardDeckNumber > 0) {
				cardDeckNumber--;
			}
			EditInerface();
			break;
		case 2: // Extra Cards
			if (extraCardNumber > 0) {
				extraCardNumber--;
			}
			EditInerface();
			break;
		}
	}

	/// <summary>
	/// Steps the active category forward by one, up to 4, and redraws. Here only the upper bound is
	/// checked; the achievement limit comes from EditInerface setting Next_btn's interactable flag.
	/// </summary>
	public void Next() {
		switch (buttonSelected) {
		case 0:	// Table
			// Stops at 4, the last index of the five-entry name and sprite groups.
			if (tableNumber < 4) {
				tableNumber++;
			}
			EditInerface();
			break;
		case 1:	// Card Deck
			if (cardDeckNumber < 4) {
				cardDeckNumber++;
			}
			EditInerface();
			break;
		case 2: // Extra Cards
			if (extraCardNumber < 4) {
				extraCardNumber++;
			}
			EditInerface();
			break;
		}
	}

	/// <summary>
	/// Marks the table tab as active, labels the header and switches EditInerface into table mode.
	/// </summary>
	public void ChangeTable() {
		InterfaceGameboject = GameObject.Find ("ChangeTable_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [1];
		InterfaceGameboject = GameObject.Find ("ChangeDeck_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ChangeExtra_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ButtonSelected_txt");
		InterfaceGameboject.GetComponent<Text> ().text = "Table";
		// buttonSelected must be set before EditInerface runs, since that call branches on it.
		buttonSelected = 0;
		EditInerface ();
	}

	/// <summary>
	/// Marks the deck tab as active and redraws in deck mode (buttonSelected 1).
	/// </summary>
	public void ChangeCard() {
		InterfaceGameboject = GameObject.Find ("ChangeTable_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ChangeDeck_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [1];
		InterfaceGameboject = GameObject.Find ("ChangeExtra_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ButtonSelected_txt");
		InterfaceGameboject.GetComponent<Text> ().text = "Card Deck";
		buttonSelected = 1;
		EditInerface ();
	}

	/// <summary>
	/// Marks the extra-cards tab as active and redraws in extra-card mode (buttonSelected 2).
	/// </summary>
	public void ChangeExtra() {
		InterfaceGameboject = GameObject.Find ("ChangeTable_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ChangeDeck_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [0];
		InterfaceGameboject = GameObject.Find ("ChangeExtra_btn");
		InterfaceGameboject.GetComponent<Image> ().sprite = Selection [1];
		InterfaceGameboject = GameObject.Find ("ButtonSelected_txt");
		InterfaceGameboject.GetComponent<Text> ().text = "Extra Cards";
		buttonSelected = 2;
		EditInerface ();
	}
}
