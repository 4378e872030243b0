/*
 * Drives an achievements and coin-purchase screen through Unity UI objects found by name and one
 * Animator whose bool parameters switch its panels. Achievement1 to Achievement16 record which
 * locked achievement is selected and its coin price, and UnlockAchievements then spends coins to
 * unlock it, but only if it is the next one in order. When coins are short, a purchase flow runs
 * through the GetCoin, Payment, GetCashConfirmation, BKashInfo and EnterTID panels, and each step
 * turns its own bool off and the next one on. The fields cashApplied, coinApplied, transectionID,
 * CurrentAchievement and CurrentReqCoin carry state between these button handlers, so they must be
 * called in that order. Player coins, the achievement count, the API key and the base link all
 * come from playerInfo as strings and are parsed or rebuilt as needed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using _Connector;

public class Achievements : MonoBehaviour {

	/// <summary>
	/// Taken from the same GameObject in Start; every panel change below goes through SetBool on
	/// this Animator.
	/// </summary>
	private Animator AchievementAnimator;
	/// <summary>
	/// Scratch reference that each GameObject.Find overwrites. No method relies on its value from
	/// an earlier call, so it never keeps a lasting target.
	/// </summary>
	private GameObject AchievementObject;
	/// <summary>
	/// Indexed by achievement number minus one, so Achievement1 uses slot 0 and Achievement16 uses
	/// slot 15; all 16 slots must be filled for those methods to show an icon.
	/// </summary>
	public Sprite[] AchievementIcons = new Sprite[16];
	/// <summary>
	/// Source and sink of persistent player data: the achievement count, the coin balance, the API
	/// key and the base link, all exchanged as strings.
	/// </summary>
	public _playerInfo playerInfo;
	public Sprite Doller, Taka;
	/// <summary>
	/// Number of the locked achievement most recently opened. Only the locked branch of
	/// Achievement1 to Achievement16 sets it, so opening an unlocked one leaves the earlier
	/// selection in place for UnlockAchievements.
	/// </summary>
	private int CurrentAchievement;
	/// <summary>
	/// Coin price paired with CurrentAchievement, set in the same branch, for example 1500 for
	/// achievement 4.
	/// </summary>
	private int CurrentReqCoin;
	/// <summary>
	/// Pairs of the same colour with alpha 0 (hidden) and alpha 1 (shown). ArrangeAchievements uses
	/// them to hide or show icons, lock overlays and labels without changing their RGB.
	/// </summary>
	private Color spriteColor0, spriteColor1, textColor0, textColor1;
	/// <summary>
	/// Set together by one of the Payment methods: cashApplied is the price in the chosen currency,
	/// and coinApplied is the coins credited if the server answers "ok".
	/// </summary>
	private int cashApplied, coinApplied;
	/// <summary>
	/// Filled by TransectionId from the input text, then placed in the verification link by
	/// EnterTransectionIdOk.
	/// </summary>
	private string transectionID;
	// Use this for initialization
	void Start () {
		// Start must run before ArrangeAchievements, because that method writes the colours
		// computed here.
		AchievementAnimator = GetComponent<Animator> ();
		// Achievement1_img serves as the template for every achievement icon's colour, so all
		// icons share its RGB and only alpha varies.
		AchievementObject = GameObject.Find ("Achievement1_img");
		// Color is a struct, so each GetComponent read gives an independent copy, and changing one
		// alpha below leaves the other copy alone.
		spriteColor0 = AchievementObject.GetComponent<Image> ().color;
		spriteColor1 = AchievementObject.GetComponent<Image> ().color;
		spriteColor0.a = 0;
		spriteColor1.a = 1;

		// The same alpha-0/alpha-1 pair is built for text, taken from Achievement1_txt, for use on
		// every label.
		AchievementObject = GameObject.Find ("Achievement1_txt");
		textColor0 = AchievementObject.GetComponent<Text> ().color;
		textColor1 = AchievementObject.GetComponent<Text> ().color;
		textColor0.a = 0;
		textColor1.a = 1;
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Redraws the 16 grid slots from the stored achievement count. Each slot i has objects named
	/// Achievement{i}_img, Achievement{i}Lock_img and Achievement{i}_txt, and a slot counts as
	/// unlocked when i is no more than the count.
	/// </summary>
	public void ArrangeAchievements(){
		// Int32.Parse throws FormatException if the stored string is not a whole number, so the
		// stored value must be numeric.
		int achievedNo = Int32.Parse (playerInfo.GetPlayerAchievement());
		// Unlocked slots show the icon and label at full alpha and hide the lock overlay. With a
		// count of 3, slots 1 to 3 take this path.
		for(int i=1;i<=achievedNo;i++){
			string objname = "Achievement" + i.ToString () + "_img";
			AchievementObject = GameObject.Find (objname);
			AchievementObject.GetComponent<Image>().color = spriteColor1;
			objname = "Achievement" + i.ToString () + "Lock_img";
			AchievementObject = GameObject.Find (objname);
			AchievementObject.GetComponent<Image>().color = spriteColor0;

			objname = "Achievement" + i.ToString () + "_txt";
			AchievementObject = GameObject.Find (objname);
			AchievementObject.GetComponent<Text> ().color = textColor1;
		}
		// The remaining slots, up to the fixed total of 16, get the reverse: icon and label
		// hidden, lock shown. With a count of 3, this covers slots 4 to 16; with 0, all 16 slots
		// are locked; with 16, this loop does not run.
		for(int i=achievedNo+1;i<=16;i++){
			string objname = "Achievement" + i.ToString () + "_img";
			AchievementObject = GameObject.Find (objname);
			AchievementObject.GetComponent<Image>().color = spriteColor0;
			objname = "Achievement" + i.ToString () + "Lock_img";
			AchievementObject = GameObject.Find (objname);
			AchievementObject.GetComponent<Image>().color = spriteColor1;

			objname = "Achievement" + i.ToString () + "_txt";
			AchievementObject = GameObject.Find (objname);
			AchievementObject.GetComponent<Text> ().color = textColor0;
		}
	}

	/// <summary>
	/// Also clears AchievementUnlocked, so the locked and unlocked detail panels are never both
	/// requested by these two methods.
	/// </summary>
	public void AchievementLockAnimationOn(){
		AchievementAnimator.SetBool("AchievementUnlocked",false);
		AchievementAnimator.SetBool ("AchevementLocked", true);
	}
	/// <summary>
	/// Called first by UnlockAchievements, so the locked detail panel closes before the result
	/// panel opens.
	/// </summary>
	public void AchievementLockAnimationOff(){
		AchievementAnimator.SetBool("AchevementLocked",false);
	}

	/// <summary>
	/// Mirror of AchievementLockAnimationOn: it clears the locked bool before setting the unlocked
	/// one.
	/// </summary>
	public void AchievementUnlockAnimationOn(){
		AchievementAnimator.SetBool("AchevementLocked",false);
		AchievementAnimator.SetBool ("AchievementUnlocked", true);
	}
	public void AchievementUnlockAnimationOff(){
		AchievementAnimator.SetBool("AchievementUnlocked",false);
	}

	/// <summary>
	/// Panel shown when the player tries to unlock an achievement that is not the next in sequence.
	/// </summary>
	public void UnlockPreviousOneOn(){
		AchievementAnimator.SetBool("PreviousOne",true);
	}
	public void UnlockPreviousOneOff(){
		AchievementAnimator.SetBool ("PreviousOne", false);
	}

	/// <summary>
	/// Raised only after a successful coin-funded unlock in UnlockAchievements.
	/// </summary>
	public void CongratulationOn(){
		AchievementAnimator.SetBool("Congratulation",true);
	}

	public void CongratulationOff(){
		AchievementAnimator.SetBool ("Congratulation", false);
	}

	/// <summary>
	/// Raised when the coin balance is below CurrentReqCoin. GetCoinOkPressed turns it off and
	/// opens the payment choices.
	/// </summary>
	public void GetCoinOn(){
		AchievementAnimator.SetBool ("GetCoin", true);
	}
	public void GetCoinOff(){
		AchievementAnimator.SetBool ("GetCoin", false);
	}

	/// <summary>
	/// Payment choice panel. Each Payment method closes it and opens the confirmation.
	/// </summary>
	public void PaymentOn(){
		AchievementAnimator.SetBool ("Payment", true);
	}

	public void PaymentOff(){
		AchievementAnimator.SetBool ("Payment", false);
	}

	/// <summary>
	/// The Animator parameter is named GetCashConfirmation while these methods use the GetCoin
	/// name; both refer to the same bool.
	/// </summary>
	public void GetCoinConfirmationOn(){
		AchievementAnimator.SetBool ("GetCashConfirmation", true);
	}

	public void GetCoinConfirmationOff(){
		AchievementAnimator.SetBool ("GetCashConfirmation", false);
	}

	/// <summary>
	/// Info panel whose amount text ConfirmationOK fills before turning it on.
	/// </summary>
	public void BKashInfoOn(){
		AchievementAnimator.SetBool ("BKashInfo", true);
	}
	public void BKashInfoOff(){
		AchievementAnimator.SetBool ("BKashInfo", false);
	}
	/// <summary>
	/// Panel where the player types the transaction ID. It is reopened after a failed check by
	/// IDNotVerifiedBackClicked.
	/// </summary>
	public void EnterTIDOn(){
		AchievementAnimator.SetBool ("EnterTID", true);
	}
	public void EnterTIDOff(){
		AchievementAnimator.SetBool ("EnterTID", false);
	}

	/// <summary>
	/// Shown when the server answer is anything other than "ok".
	/// </summary>
	public void IDNotVerifiedOn(){
		AchievementAnimator.SetBool ("IDNotVerified", true);
	}
	public void IDNotVerifiedOff(){
		AchievementAnimator.SetBool ("IDNotVerified", false);
	}
	/// <summary>
	/// Shown after the server answers "ok" and the coins have been credited.
	/// </summary>
	public void IDVerifiedOn(){
		AchievementAnimator.SetBool ("IDVerified", true);
	}
	public void IDVerifiedOff(){
		AchievementAnimator.SetBool ("IDVerified", false);
	}

	/// <summary>
	/// Each of Achievement1 to Achievement16 follows this pattern with its own number, icon, title,
	/// rewards and price. If fewer than n achievements are stored, the achievement is still locked:
	/// the price is recorded and the locked panel is filled. Otherwise the unlocked panel is
	/// filled.
	/// </summary>
	public void Achievement1(){
		// The comparison is against the count, not against a flag per achievement, so unlocking
		// always moves in order. With 0 stored, only achievement 1 onwards counts as locked.
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 1) {
			// Records the selection that UnlockAchievements later checks against the stored count
			// plus one.
			CurrentAchievement = 1;
			CurrentReqCoin = 300;
			// The locked and unlocked panels use separate object names, so each branch writes only
			// its own panel's image and texts.
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [0];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Beginner";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			// The price text is a preformatted string with thousands separators, kept separately
			// from the integer in CurrentReqCoin; the two must be changed together.
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "300";
			// Opening the locked panel also clears the unlocked bool, via
			// AchievementLockAnimationOn.
			AchievementLockAnimationOn ();
		} else {
			// The unlocked branch leaves CurrentAchievement and CurrentReqCoin untouched and shows
			// no price.
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [0];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Beginner";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 2 costs 500 coins and uses icon slot 1.
	/// </summary>
	public void Achievement2(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 2) {
			CurrentAchievement = 2;
			CurrentReqCoin = 500;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [1];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Professional";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "500";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [1];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Professional";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 3 costs 1000 coins, shown as "1,000", and uses icon slot 2.
	/// </summary>
	public void Achievement3(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 3) {
			CurrentAchievement = 3;
			CurrentReqCoin = 1000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [2];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Master";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "1,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [2];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Master";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 4 costs 1500 coins. Its "500 Coin" reward matches the 500 added back in
	/// UnlockAchievements, so unlocking it costs 1000 net.
	/// </summary>
	public void Achievement4(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 4) {
			CurrentAchievement = 4;
			CurrentReqCoin = 1500;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [3];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Hero";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			// This reward text must match the bonus for CurrentAchievement 4 in
			// UnlockAchievements, which adds the coins itself.
			AchievementObject.GetComponent<Text> ().text = "500 Coin";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "1,500";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [3];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Hero";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "500 Coin";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 5 costs 2000 coins and uses icon slot 4.
	/// </summary>
	public void Achievement5(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 5) {
			CurrentAchievement = 5;
			CurrentReqCoin = 2000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [4];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Guru";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "2,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [4];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Guru";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 6 costs 3000 coins; the title string is kept exactly as written.
	/// </summary>
	public void Achievement6(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 6) {
			CurrentAchievement = 6;
			CurrentReqCoin = 3000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [5];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Expart";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "3,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [5];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Expart";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 7 costs 4000 coins and uses icon slot 6.
	/// </summary>
	public void Achievement7(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 7) {
			CurrentAchievement = 7;
			CurrentReqCoin = 4000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [6];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Ruler";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "4,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [6];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Ruler";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 8 costs 5000 coins and returns 1000 through the bonus in UnlockAchievements, for
	/// 4000 net.
	/// </summary>
	public void Achievement8(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 8) {
			CurrentAchievement = 8;
			CurrentReqCoin = 5000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [7];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Emperor";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "1000 Coin";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "5,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [7];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Emperor";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "1000 Coin";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 9 costs 6000 coins and uses icon slot 8.
	/// </summary>
	public void Achievement9(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 9) {
			CurrentAchievement = 9;
			CurrentReqCoin = 6000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [8];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Marshal";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "6,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [8];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Marshal";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 10 costs 8500 coins and uses icon slot 9.
	/// </summary>
	public void Achievement10(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 10) {
			CurrentAchievement = 10;
			CurrentReqCoin = 8500;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [9];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Leader";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "8,500";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [9];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Leader";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 11 costs 10000 coins, shown as "10,000".
	/// </summary>
	public void Achievement11(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 11) {
			CurrentAchievement = 11;
			CurrentReqCoin = 10000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [10];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Boss";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "10,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [10];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Boss";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 12 costs 15000 coins and returns 5000 through the bonus in UnlockAchievements,
	/// for 10000 net.
	/// </summary>
	public void Achievement12(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 12) {
			CurrentAchievement = 12;
			CurrentReqCoin = 15000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [11];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Champion";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "5000 Coin";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "15,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [11];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Champion";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "5000 Coin";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 13 costs 20000 coins and uses icon slot 12.
	/// </summary>
	public void Achievement13(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 13) {
			CurrentAchievement = 13;
			CurrentReqCoin = 20000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [12];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Apollo";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "20,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [12];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Apollo";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 14 costs 30000 coins and uses icon slot 13.
	/// </summary>
	public void Achievement14(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 14) {
			CurrentAchievement = 14;
			CurrentReqCoin = 30000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [13];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Ares";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "30,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [13];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Ares";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Extra Card Deck";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 15 costs 50000 coins and uses icon slot 14.
	/// </summary>
	public void Achievement15(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 15) {
			CurrentAchievement = 15;
			CurrentReqCoin = 50000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [14];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Titan";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "50,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [14];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Titan";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "New Table";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}
	/// <summary>
	/// Achievement 16 is the last and costs 100000 coins, with 10000 back through the bonus in
	/// UnlockAchievements. Because it is the last, a stored count of 16 opens every achievement in
	/// the unlocked branch.
	/// </summary>
	public void Achievement16(){
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) < 16) {
			CurrentAchievement = 16;
			CurrentReqCoin = 100000;
			AchievementObject = GameObject.Find ("AchievementLockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [15];
			AchievementObject = GameObject.Find ("AchievementLockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Einstein";
			AchievementObject = GameObject.Find ("AchievementLockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "10000 Coin";
			AchievementObject = GameObject.Find ("AchievementLockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementObject = GameObject.Find ("Unlock_txt");
			AchievementObject.GetComponent<Text> ().text = "100,000";
			AchievementLockAnimationOn ();
		} else {
			AchievementObject = GameObject.Find ("AchievementUnlockedImage");
			AchievementObject.GetComponent<Image> ().sprite = AchievementIcons [15];
			AchievementObject = GameObject.Find ("AchievementUnlockedName");
			AchievementObject.GetComponent<Text> ().text = "29 Einstein";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription1");
			AchievementObject.GetComponent<Text> ().text = "10000 Coin";
			AchievementObject = GameObject.Find ("AchievementUnlockedDescription2");
			AchievementObject.GetComponent<Text> ().text = "+1% Win bonus";
			AchievementUnlockAnimationOn ();
		}
	}

	/// <summary>
	/// Tries to buy the achievement last selected in the locked branch. There are three outcomes:
	/// out of order opens PreviousOne, too few coins opens GetCoin, and success debits the coins,
	/// adds any bonus, saves both values and opens Congratulation.
	/// </summary>
	public void UnlockAchievements(){
		// The locked detail panel closes whatever the outcome.
		AchievementLockAnimationOff ();
		// Only the next achievement can be bought. With 3 stored, only CurrentAchievement 4
		// passes; selecting 6 leads to UnlockPreviousOne.
		if (Int32.Parse (playerInfo.GetPlayerAchievement ()) + 1 == CurrentAchievement) {
			// The balance is parsed fresh from playerInfo on each call, so no coin value is cached
			// in this class.
			int coin=Int32.Parse(playerInfo.GetPlayerCoin());
			// An exact balance is enough: 1500 coins unlock achievement 4.
			if(coin>=CurrentReqCoin){
				coin -= CurrentReqCoin;
				// Every fourth achievement returns coins after the price is taken. For example,
				// with 2000 coins and achievement 4: 2000 - 1500 + 500 = 1000 is saved.
				if(CurrentAchievement == 4){
					coin += 500;
				}else if(CurrentAchievement == 8){
					coin += 1000;
				}else if(CurrentAchievement == 12){
					coin += 5000;
				}else if(CurrentAchievement == 16){
					coin += 10000;
				}
				// The coin balance is saved before the count is raised. Both writes go through
				// playerInfo as strings.
				playerInfo.SetNewPlayerCoin(coin.ToString());
				// The count is read again and raised by one rather than set to CurrentAchievement.
				// The two are equal here because of the check above.
				playerInfo.SetNewPlayerAchievement((Int32.Parse (playerInfo.GetPlayerAchievement ()) + 1).ToString ());
				CongratulationOn();
			}else{
				// Nothing is debited on this path; the purchase flow starts from the GetCoin
				// panel.
				GetCoinOn();
			}
		} else {
			// No coins or count change when the selection is out of order.
			UnlockPreviousOneOn ();
		}
	}

	/// <summary>
	/// Step one of the purchase flow: closes the shortage notice and opens the payment choices.
	/// </summary>
	public void GetCoinOkPressed(){
		GetCoinOff ();
		PaymentOn ();
	}

	/// <summary>
	/// Each Payment method fixes one package: D variants charge in the '$' labelled unit, T
	/// variants in the other symbol, and each pair gives the same coins. This one is 1 for 500
	/// coins.
	/// </summary>
	public void Payment1D(){
		cashApplied = 1;
		coinApplied = 500;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "500";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "$ 1";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Same 500 coins as Payment1D, priced at 49 in the other unit. cashApplied holds the number
	/// only, not the unit.
	/// </summary>
	public void Payment1T(){
		cashApplied = 49;
		coinApplied = 500;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "500";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "৳ 49";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 2: 2 for 1200 coins.
	/// </summary>
	public void Payment2D(){
		cashApplied = 2;
		coinApplied = 1200;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "1200";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "$ 2";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 2 in the other unit: 99 for 1200 coins.
	/// </summary>
	public void Payment2T(){
		cashApplied = 99;
		coinApplied = 1200;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "1200";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "৳ 99";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 3: 5 for 3300 coins.
	/// </summary>
	public void Payment3D(){
		cashApplied = 5;
		coinApplied = 3300;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "3300";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "$ 5";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 3 in the other unit: 249 for 3300 coins.
	/// </summary>
	public void Payment3T(){
		cashApplied = 249;
		coinApplied = 3300;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "3300";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "৳ 249";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 4: 10 for 8000 coins.
	/// </summary>
	public void Payment4D(){
		cashApplied = 10;
		coinApplied = 8000;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "8000";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "$ 10";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 4 in the other unit: 499 for 8000 coins.
	/// </summary>
	public void Payment4T(){
		cashApplied = 499;
		coinApplied = 8000;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "8000";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "৳ 499";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 5: 15 for 16000 coins.
	/// </summary>
	public void Payment5D(){
		cashApplied = 15;
		coinApplied = 16000;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "16000";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "$ 15";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}
	/// <summary>
	/// Package 5 in the other unit: 749 for 16000 coins.
	/// </summary>
	public void Payment5T(){
		cashApplied = 749;
		coinApplied = 16000;
		AchievementObject = GameObject.Find ("CoinValue_txt");
		AchievementObject.GetComponent<Text> ().text = "16000";
		AchievementObject = GameObject.Find ("CostValue_txt");
		AchievementObject.GetComponent<Text> ().text = "৳ 749";
		PaymentOff ();
		GetCoinConfirmationOn ();

	}

	/// <summary>
	/// Moves from confirmation to the BKashInfo panel and shows only the number in cashApplied, for
	/// example "49" for Payment1T, without a currency symbol.
	/// </summary>
	public void ConfirmationOK(){
		AchievementObject = GameObject.Find ("BKashAmount");
		AchievementObject.GetComponent<Text> ().text =cashApplied.ToString();

		GetCoinConfirmationOff ();
		BKashInfoOn ();
	}
	/// <summary>
	/// Next step: the info panel closes and the transaction ID entry opens.
	/// </summary>
	public void BKashOk(){
		BKashInfoOff ();
		EnterTIDOn ();
	}
	/// <summary>
	/// Copies the current text of the TransectionIDVer object into transectionID. It must run
	/// before EnterTransectionIdOk, which reads only the stored field.
	/// </summary>
	public void TransectionId(){
		AchievementObject = GameObject.Find ("TransectionIDVer");
		transectionID = AchievementObject.GetComponent<Text> ().text;
	}

	/// <summary>
	/// Sends the transaction ID and amount to the server and credits coinApplied only when the
	/// reply is exactly "ok". No other reply changes the balance.
	/// </summary>
	public void EnterTransectionIdOk(){
		EnterTIDOff ();
		string apikey = playerInfo.GetApiKey ();
		// The path is the base link plus "bkashpay/", then the API key, the transaction ID and the
		// amount, separated by slashes. For Payment2T with ID X, it ends in bkashpay/{key}/X/99. A
		// null transectionID adds an empty segment, because C# string concatenation treats null as
		// empty.
		string link=playerInfo.GetMasterLink()+"bkashpay/"+apikey+"/"+transectionID+"/"+cashApplied.ToString();
		// A new Client is built for each attempt, and its uri is set before Encode and Connection
		// are called, in that order.
		Client clt = new Client ();
		clt.uri = link;
		clt.Encode ();
		clt.Connection ();
		// The reply is compared as an exact, case-sensitive string, so any other text, including
		// "OK", counts as a failure.
		string result=clt.Result(0);
		if (result=="ok") {
			// Coins are added to the freshly parsed balance, for example 300 + 1200 = 1500. The
			// payment fields are not reset, so a later success without choosing a new package
			// credits the same amount again.
			int coin=Int32.Parse(playerInfo.GetPlayerCoin())+coinApplied;
			playerInfo.SetNewPlayerCoin (coin.ToString ());
			IDVerifiedOn ();
		} else {
			// The entered transaction ID stays in transectionID, so going back with
			// IDNotVerifiedBackClicked allows another try against the same package.
			IDNotVerifiedOn ();
		}
	}

	/// <summary>
	/// Returns from the failure panel to the transaction ID entry without reopening the payment
	/// choices.
	/// </summary>
	public void IDNotVerifiedBackClicked(){
		IDNotVerifiedOff ();
		EnterTIDOn ();
	}

	/// <summary>
	/// Closes the confirmation panel only. cashApplied and coinApplied keep the last chosen
	/// package.
	/// </summary>
	public void LinkToPlaymentMethod(){
		GetCoinConfirmationOff ();
	}
}
