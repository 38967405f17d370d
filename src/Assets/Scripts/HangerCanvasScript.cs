using UnityEngine;
using UnityEngine.UI;


public class HangerCanvasScript : MonoBehaviour
{
	public GameObject RFGPanel, SFGPanel, BoughtWeaponsPanel, WeaponsSidePanel, FighterSidePanel, FighterMainPanel, FighterMainStatsPanel;
	
	/// <summary>
	/// Indexed by fighter. FighterViewChanged uses entries 1 to 4 and sets no override sprite for
	/// fighter 0.
	/// </summary>
	public Sprite[] FighterMainStatsPanelImage;
	
	public GameObject BuyWeaponsButton;
	
	public GameObject FighterMainWeaponsPanel;
	
	public GameObject Mover;
	
	public GameObject[] Fighter;
	
	public Sprite LeftButtonClicked, RightButtonClicked, UseButtonClicked, UseButtonNormal, BuyButtonClicked, BuyButtonNormal, BuyButtonMid, BuyButtonMidClicked, MenuButtonClicked, PlayButtonClicked, WeaponsButtonClicked, WeaponsBoughtButtonClicked, SFGPanelButtonClicked, RFGPanelButtonClicked;
	
	public Image LeftButtonImageHolder, RightButtonImageHolder, MiddleButtonImageHolder, MenuButtonImageHolder, PlayButtonImageHolder, WeaponsButtonImageHolder;
	
	/// <summary>
	/// Indices 0 to 2 are the RFG class buy buttons and 3 to 5 the SFG ones. They match the indices
	/// of WeaponPrice, WeaponsBought and MaxReached.
	/// </summary>
	public Image[] WeaponClassBuyButtonImageHolder;
	
	public GameObject[] WeaponClassBuyButton;
	
	public Image SFGPanelButtonImageHolder, RFGPanelButtonImageHolder, WeaponsBoughtButtonImageHolder;
	
	/// <summary>
	/// Digit sprites indexed by value. They are used for the money digits 0 to 9 and also for
	/// weapon counts, so the array needs at least ten entries.
	/// </summary>
	public Sprite[] Nr;
	
	public Sprite MaxBought;
	
	/// <summary>
	/// Indexed by the value stored in FighterInfo: 0 to 5 for a weapon class and 6 for an empty
	/// slot, so at least seven sprites are needed.
	/// </summary>
	public Sprite[] WeaponClassIcon;
	
	public Image[] FighterWeaponSlotIconImage;
	
	/// <summary>
	/// One icon per weapon slot, shown on the stats panel. The index matches WeaponSlot and the
	/// slot index of FighterInfo.
	/// </summary>
	public GameObject[] FighterWeaponSlotIcon;
	
	public Image[] FighterWeaponSelectImageHolder;
	
	public GameObject[] FighterWeaponSelect;
	
	/// <summary>
	/// FighterWeaponSelectNrAvailable shows the viewed fighter's free count for each class on the
	/// choice panel. FighterWeaponBoughtNrAvailable shows the WeaponsBought total for each class in
	/// the shop.
	/// </summary>
	public Image[] FighterWeaponSelectNrAvailable, FighterWeaponBoughtNrAvailable;
	
	public GameObject[] FighterWeaponSelectNr;
	
	public Sprite[] FighterWeaponSelectClicked;
	
	public Image[] FighterColor;
	
	public Sprite[] ColorClicked;
	
	public Material[] ColorMaterial;
	
	/// <summary>
	/// The slot handlers pick from MaxClassImage: no sprite for the tightest class limit, entry 1
	/// when classes 2 and 5 are blocked, and entry 2 when all six classes are open.
	/// </summary>
	public Sprite[] WeaponSlotClicked, MaxClassImage;
	
	public Image MaxClassImageHolder;
	
	public Sprite FighterStatsButtonClicked;
	
	public GameObject[] WeaponSlot;
	
	public Image[] WeaponSlotImage;
	
	public Image FighterStatsImage;
	
	public GameObject StatsSidePanel;
	
	public GameObject LeftButton, RightButton, MiddleButton, PlayButton, BackButton;
	
	/// <summary>
	/// Dwell time in seconds, read from PlayerPrefs "GazeTimer". Every PointerEnter waits this long
	/// before its click runs.
	/// </summary>
	private float GazeTimer;
	
	private float Timer;
	
	/// <summary>
	/// True while the pointer rests on any button. ButtonSign checks it so the tutorial blink does
	/// not clear a hover highlight.
	/// </summary>
	private bool gazedAt;
	
	/// <summary>
	/// Target x for the Mover. The arrows step it by 7 between 0 and 28, and targetXPos / 7 gives
	/// the fighter index 0 to 4 used as an array index throughout.
	/// </summary>
	private int targetXPos;
	
	/// <summary>
	/// The Mover's actual x, eased towards targetXPos in each FixedUpdate.
	/// </summary>
	private float currentXPos;
	
	public Light[] FighterLights;
	
	/// <summary>
	/// True while the weapons shop view is open. DisableWeaponsPanels leaves WeaponsSidePanel
	/// visible only while this is true.
	/// </summary>
	public bool WeaponsButtonActive;
	
	private bool SFGPanelActive, RFGPanelActive, WeaponsBoughtPanelActive, FighterStatsActive;
	
	/// <summary>
	/// One flag per weapon slot button. The selected slot keeps its highlight sprite when the
	/// pointer leaves it.
	/// </summary>
	private bool[] WeaponSlotActive;
	
	/// <summary>
	/// Set by AlphaChange. FixedUpdate clears it once the stats fade reaches full alpha.
	/// </summary>
	private bool FighterMainPanelAlphaChange;
	
	/// <summary>
	/// Set by CostAlphaChange. FixedUpdate clears it once the cost panel reaches alpha 0.7.
	/// </summary>
	private bool FighterCostPanelAlphaChange;
	
	/// <summary>
	/// One flag per weapon class on the choice panel. It is true for the class the open slot holds,
	/// which turns the next click on that class into a removal.
	/// </summary>
	private bool[] WeaponSelectActive;
	
	/// <summary>
	/// At most one is true: the color clicked last. ColorButtonDisable clears all five before a new
	/// one is set.
	/// </summary>
	private bool YellowColorActive, BlueColorActive, GreenColorActive, BlackColorActive, RedColorActive;
	
	/// <summary>
	/// For each fighter, the index into ColorMaterial and ColorClicked of its current paint. By
	/// default fighter i uses color i.
	/// </summary>
	private int[] FighterColorATM;
	
	/// <summary>
	/// FighterInfo[fighter][slot] holds the weapon class fitted in that slot (0 to 5), or 6 for an
	/// empty slot. Each fighter has eight slots, and all start at 6.
	/// </summary>
	private int[][] FighterInfo;
	
	/// <summary>
	/// Slot index 0 to 7 last opened by a WeaponSlotN click. The pick handlers read and write
	/// FighterInfo at this index.
	/// </summary>
	private int SlotClicked;
	
	/// <summary>
	/// FighterWeaponInfo[fighter][class] counts the bought weapons of that class still free to fit
	/// on that fighter. A purchase adds one for every fighter, fitting subtracts one for the viewed
	/// fighter, and removing adds it back. Each fighter can therefore fit every bought weapon on
	/// its own.
	/// </summary>
	private int[][] FighterWeaponInfo;
	
	/// <summary>
	/// Total purchases for each weapon class 0 to 5. A class stops selling once its total reaches
	/// 8.
	/// </summary>
	private int[] WeaponsBought;
	
	/// <summary>
	/// Ownership for each fighter index. It decides whether the middle button buys the fighter or
	/// selects it.
	/// </summary>
	private bool[] FighterBought;
	
	public Sprite[] FightersCostPanelImage;
	
	public Image FighterCostPanelImageHolder;
	
	public GameObject FighterCostPanel;
	
	/// <summary>
	/// Set when a class reaches the cap during this session, so the buy button keeps the max sprite
	/// when the pointer leaves it.
	/// </summary>
	private bool[] MaxReached;
	
	public int Money;
	
	/// <summary>
	/// Filled in Start. WeaponPrice is indexed like WeaponsBought and FighterPrice like
	/// FighterBought.
	/// </summary>
	private int[] WeaponPrice, FighterPrice;
	
	/// <summary>
	/// Index 0 is the ones digit. Seven digits are driven, which is why MoneyNumber caps the shown
	/// amount at 9999999.
	/// </summary>
	public Image[] MoneyNr;
	public GameObject[] MoneyNrObject;
	
	/// <summary>
	/// True when the viewed fighter is the stored selection, so the middle button keeps its use
	/// highlight when the pointer leaves.
	/// </summary>
	private bool UseActive;
	
	/// <summary>
	/// Read from the stored flags "FirstTime" and "SecondTime". The tutorial branches run only
	/// while FirstTimePlaying is true and SecondTimePlaying is false.
	/// </summary>
	private bool FirstTimePlaying, SecondTimePlaying;
	
	public GameObject BankPanel, RFGWeaponsBuyButton, SFGWeaponsBuyButton, CurrentWeaponsBuyButton;
	
	/// <summary>
	/// Tutorial counter of class 0 purchases and class 0 picks. Steps advance when it reaches 2, 3
	/// and 4.
	/// </summary>
	private int SecondTimeWeaponBuy;
	
	/// <summary>
	/// Current tutorial step, 0 to 10. ButtonSign highlights one button per step, and only the
	/// handler of that button moves the step on.
	/// </summary>
	public int SecondTimeStep;
	
	/// <summary>
	/// Flips on each ButtonSign call, so the calls alternate between a highlight phase and a clear
	/// phase.
	/// </summary>
	private bool ButtonSignBool;

	public AudioClip[] TutorialSound;

	public AudioSource SoundBox;
	
	/// <summary>
	/// stepChange lets a new step's clip start even while the old clip is still playing.
	/// SpeechDelay is true when a clip may start: it is set by a step change, or by Delay three
	/// seconds after the last clip ended.
	/// </summary>
	private bool stepChange, SpeechDelay;
	
	public AudioSource SoundClick, SoundClick1, SoundClick2, SoundClick3, SoundClick4, SoundClick5, SoundClick6, SoundClick7, SoundClick8;

	public AudioSource NoWeaponsSource;
	
	/// <summary>
	/// Counter of empty slots. Only PlayButtonPointerEnter uses it, and it resets it to 0 each
	/// time.
	/// </summary>
	public int WeaponsCheck;
	
	public AudioSource Ambient;
	
	void Start() 
	{	
		// Ambient volume is taken from PlayerPrefs. The tutorial branch below may lower it again.
		Ambient.volume = PlayerPrefs.GetFloat ("AmbientVol");
		stepChange = false;
		ButtonSignBool = false;
		// Restores the position of the last selected fighter; for example, FighterSelected 2 gives
		// 14. currentXPos starts at the same value, so the Mover does not glide on load.
		targetXPos = CryptoPlayerPrefs.GetInt ("FighterSelected")*7;
		currentXPos = targetXPos;
		
		WeaponPrice = new int[6];
		FighterPrice = new int[5];
		
		// Weapon prices indexed by class: 0 to 2 are the RFG classes and 3 to 5 the SFG classes,
		// each group rising tenfold per class.
		WeaponPrice[0] = 1000;
		WeaponPrice[1] = 10000;
		WeaponPrice[2] = 100000;
		WeaponPrice[3] = 1500;
		WeaponPrice[4] = 15000;
		WeaponPrice[5] = 150000;
		FighterPrice[0] = 5000;
		FighterPrice[1] = 25000;
		FighterPrice[2] = 75000;
		FighterPrice[3] = 250000;
		FighterPrice[4] = 500000;
		
		// MoneyNumber also writes Money back under "Money" while drawing the digits.
		Money = CryptoPlayerPrefs.GetInt ("Money");
		MoneyNumber();
		
		FighterBought = new bool[5];
		
		// Each stored array is read only when its marker flag was saved. Otherwise the fresh
		// defaults stand: no fighter owned and no weapons bought.
		if (CryptoPlayerPrefsX.GetBool("FighterBought1") == true)
		{
			FighterBought = CryptoPlayerPrefsX.GetBoolArray ("FighterBought");
		}

		// Allocate and zero the free-count table, 5 fighters by 6 classes. The optional load below
		// then replaces each row.
		FighterWeaponInfo = new int[5][];
		
		for (int i = 0; i < 5; i++)
		{
			FighterWeaponInfo[i] = new int[6];
		}
		
		for (int i = 0; i < 5; i++)
		{
			for (int j = 0; j < 6; j++)
			{
				FighterWeaponInfo[i][j] = 0;
			}
		}
		
		// Each row is replaced by its stored array, so the row length follows what was saved.
		if (CryptoPlayerPrefsX.GetBool ("FighterWeaponInfoDone") == true)
		{
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i] = CryptoPlayerPrefsX.GetIntArray ("FighterWeaponInfo" + i.ToString());
			}
		}
		
		WeaponsBought = new int[6];
		
		if (CryptoPlayerPrefsX.GetBool("WeaponsBought1") == true)
		{
			WeaponsBought = CryptoPlayerPrefsX.GetIntArray ("WeaponsBought");
		}
			
		// Eight slots per fighter, each set to 6, the empty marker that WeaponClassIcon and the
		// pick handlers rely on.
		FighterInfo = new int[5][];
		
		for (int i = 0; i < 5; i++)
		{
			FighterInfo[i] = new int[8];
		}
		
		for (int i = 0; i < 5; i++)
		{
			for (int j = 0; j < 8; j++)
			{
				FighterInfo[i][j] = 6;
			}
		}
		
		if (CryptoPlayerPrefsX.GetBool ("FighterInfoDone") == true)
		{
			for (int i = 0; i < 5; i++)
			{
				FighterInfo[i] = CryptoPlayerPrefsX.GetIntArray ("FighterInfo" + i.ToString());
			}
		}
			
		FighterColorATM = new int[5];
		
		// Default paint: fighter i uses color i.
		for (int i = 0; i < FighterColorATM.Length; i++)
		{
			FighterColorATM[i] = i;
		}
		
		// Stored colors are applied to the fighter renderers at once. Without the flag, the
		// fighters keep the materials they already have in the scene.
		if (CryptoPlayerPrefsX.GetBool ("FighterColorATMDone") == true)
		{
			FighterColorATM = CryptoPlayerPrefsX.GetIntArray ("FighterColorATM");
			for (int i = 0; i < FighterColorATM.Length; i++)
			{
				Fighter[i].GetComponent<Renderer>().material = ColorMaterial[FighterColorATM[i]];
			}
		}
			
		WeaponSelectActive = new bool[6];
		for (int i = 0; i < WeaponSelectActive.Length; i++)
		{
			WeaponSelectActive[i] = false;
		}
		
		// The stats panel is the default side view, and FighterStatsButtonClick and
		// FighterViewChanged return to it.
		FighterStatsActive = true;
		
		WeaponSlotActive = new bool[8];
		
		for (int i = 0; i < WeaponSlotActive.Length; i++)
		{
			WeaponSlotActive[i] = false;
		}
		
		MaxReached = new bool[6];
		
		for (int i = 0; i < MaxReached.Length; i++)
		{
			MaxReached[i] = false;
		}
		
		FighterMainPanelAlphaChange = false;
		
		SFGPanelActive = false;
		
		RFGPanelActive = false;
		
		WeaponsBoughtPanelActive = false;
		
		WeaponsButtonActive = false;
			
		GazeTimer = PlayerPrefs.GetFloat("GazeTimer");
		// Hide any arrow that would move past either end of the range 0 to 28.
		if (targetXPos == 0)
		{
			LeftButton.SetActive(false);
		}
		if (targetXPos == 28)
		{
			RightButton.SetActive(false);
		}
		
		// Stores the loaded or default tables and sets their Done flags, so the next Start takes
		// the stored branches.
		SaveFighterInfo();
		
		FirstTimePlaying = CryptoPlayerPrefsX.GetBool("FirstTime");
		SecondTimePlaying = CryptoPlayerPrefsX.GetBool("SecondTime");
		
		//Tutorial and stats reset if new player
		if (SecondTimePlaying == false && FirstTimePlaying == true && CryptoPlayerPrefsX.GetBool ("Once7000") == false) 
		{
			// Marks the one-time reset as done, so this branch stays skipped while "Once7000"
			// remains set.
			CryptoPlayerPrefsX.SetBool("Once7000", true);
			CryptoPlayerPrefs.SetInt("AllShuttleDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllFighterDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllLCruiserDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllHCruiserDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllBattleshipDestroyed", 0);
			CryptoPlayerPrefs.SetInt("TimesPlayed", 0);
			// Ambient volume is set to 0.4 for the tutorial, whatever the stored setting.
			Ambient.volume = 0.4f;
			// Locks the arrows, the buy weapons, play and back buttons, and the first two weapon
			// slots. Each lock clears Button.interactable, the Image raycast target and the
			// BoxCollider. Later tutorial steps undo these locks in groups.
			LeftButton.GetComponent<Button>().interactable = false;
			LeftButton.GetComponent<Image>().raycastTarget = false;
			LeftButton.GetComponent<BoxCollider>().enabled = false;
			RightButton.GetComponent<Button>().interactable = false;
			RightButton.GetComponent<Image>().raycastTarget = false;
			RightButton.GetComponent<BoxCollider>().enabled = false;
			BuyWeaponsButton.GetComponent<Button>().interactable = false;
			BuyWeaponsButton.GetComponent<Image>().raycastTarget = false;
			BuyWeaponsButton.GetComponent<BoxCollider>().enabled = false;
			PlayButton.GetComponent<Button>().interactable = false;
			PlayButton.GetComponent<Image>().raycastTarget = false;
			PlayButton.GetComponent<BoxCollider>().enabled = false;
			BackButton.GetComponent<Button>().interactable = false;
			BackButton.GetComponent<Image>().raycastTarget = false;
			BackButton.GetComponent<BoxCollider>().enabled = false;
			WeaponSlot[0].GetComponent<Button>().interactable = false;
			WeaponSlot[0].GetComponent<Image>().raycastTarget = false;
			WeaponSlot[0].GetComponent<BoxCollider>().enabled = false;
			WeaponSlot[1].GetComponent<Button>().interactable = false;
			WeaponSlot[1].GetComponent<Image>().raycastTarget = false;
			WeaponSlot[1].GetComponent<BoxCollider>().enabled = false;
			
			// ButtonSign first runs after 2 seconds and then every 0.5 seconds. Because it
			// alternates between highlighting and clearing, each tutorial highlight blinks with a
			// one second period.
			InvokeRepeating("ButtonSign", 2.0f, 0.5f);
			// The first tutorial clip plays at once. ButtonSign handles the replays after that.
			SoundBox.clip = TutorialSound[0];
			SoundBox.Play();

			// The tutorial always starts from 7000 money. The display and storage are updated only
			// when the value differs.
			if (Money != 7000)
			{
				Money = 7000;
				CryptoPlayerPrefs.SetInt ("Money", Money);
				MoneyNumber();
			}
		}

		// When FirstTimePlaying is false, the stats are reset and the view is fixed on fighter 4
		// with preset icons: class 2 in slots 0 and 1, and class 5 in slots 2 to 7. targetXPos
		// changes after currentXPos was set, so the Mover glides from the stored fighter to
		// position 28.
		if (FirstTimePlaying == false)
		{
			CryptoPlayerPrefs.SetInt("AllShuttleDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllFighterDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllLCruiserDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllHCruiserDestroyed", 0);
			CryptoPlayerPrefs.SetInt("AllBattleshipDestroyed", 0);
			CryptoPlayerPrefs.SetInt("TimesPlayed", 0);
			CryptoPlayerPrefsX.SetBool("GameWon", false);
			targetXPos = 28;
			FighterWeaponSlotIconImage[0].overrideSprite = WeaponClassIcon[2];
			FighterWeaponSlotIconImage[1].overrideSprite = WeaponClassIcon[2];
			FighterWeaponSlotIconImage[2].overrideSprite = WeaponClassIcon[5];
			FighterWeaponSlotIconImage[3].overrideSprite = WeaponClassIcon[5];
			FighterWeaponSlotIconImage[4].overrideSprite = WeaponClassIcon[5];
			FighterWeaponSlotIconImage[5].overrideSprite = WeaponClassIcon[5];
			FighterWeaponSlotIconImage[6].overrideSprite = WeaponClassIcon[5];
			FighterWeaponSlotIconImage[7].overrideSprite = WeaponClassIcon[5];
			
			// Navigation, buying and slot editing are hidden, and only the slot icons stay.
			// FighterViewChanged also skips showing the middle button in this case.
			LeftButton.SetActive(false);
			RightButton.SetActive(false);
			MiddleButton.SetActive(false);
			BuyWeaponsButton.SetActive(false);
			BankPanel.SetActive(false);
			for (int i = 0; i < WeaponSlot.Length; i++)
			{
				WeaponSlot[i].SetActive(false);
				FighterWeaponSlotIcon[i].SetActive(true);
			}
		}
		
		// Both read the final targetXPos, so they run last.
		ChangeLight();
		FighterViewChanged();
	}
	
	void FixedUpdate()
	{
		// Each fixed step moves the Mover by Time.deltaTime times the remaining gap. With a 0.02
		// step and a gap of 7, the first move is 0.14 and the gap then shrinks by 2 percent per
		// step, so the Mover approaches the target without landing on it exactly.
		if (targetXPos >= currentXPos)
		currentXPos += (targetXPos - currentXPos)*Time.deltaTime;
		
		if (targetXPos < currentXPos)
		currentXPos -= (currentXPos - targetXPos)*Time.deltaTime;
		
		Mover.transform.position = new Vector3(currentXPos, Mover.transform.position.y, Mover.transform.position.z);
		
		// Fade-in: alpha rises by 0.5 per second, so it takes 2 seconds to go from 0 to 1. The
		// stats panel's whole color, not only its alpha, is copied to the slot icons and the color
		// buttons.
		if (FighterMainPanelAlphaChange == true)
		{
			Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
			
			colorAlpha0.a += Time.deltaTime*0.5f;
			
			if (colorAlpha0.a >= 1)
			{
				colorAlpha0.a = 1;
				FighterMainPanelAlphaChange = false;
			}
			
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
			
			for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
			{
				FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
			}
			
			for (int i = 0; i < FighterColor.Length; i++)
			{
				FighterColor[i].GetComponent<Image>().color = colorAlpha0;
			}
			
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		}
		
		// The cost panel fades in at 0.3 per second and stops at 0.7, about 2.3 seconds after
		// starting from 0.
		if (FighterCostPanelAlphaChange == true)
		{
			Color colorAlpha1 = FighterCostPanelImageHolder.color;
			
			colorAlpha1.a += Time.deltaTime*0.3f;
			
			if (colorAlpha1.a >= 0.7f)
			{
				colorAlpha1.a = 0.7f;
				FighterCostPanelAlphaChange = false;
			}
			
			FighterCostPanelImageHolder.color = colorAlpha1;
		}
	}
	
	/// <summary>
	/// Hides the three shop tabs. Callers set WeaponsButtonActive first, because it decides whether
	/// WeaponsSidePanel stays visible.
	/// </summary>
	void DisableWeaponsPanels()
	{
		RFGPanel.SetActive(false);
		SFGPanel.SetActive(false);
		BoughtWeaponsPanel.SetActive(false);
		if (WeaponsButtonActive == false)
		{
			WeaponsSidePanel.SetActive(false);
		}
	}
	
	/// <summary>
	/// Turns on only the viewed fighter's light. FighterLights needs one light per fighter index,
	/// so at least five.
	/// </summary>
	void ChangeLight()
	{
		foreach(Light lights in FighterLights)
		{
			lights.enabled = false;
		}
		FighterLights[targetXPos/7].enabled = true;
	}
	
	/// <summary>
	/// Arrow hover: plays the hover sound, shows the pressed sprite and schedules a step after
	/// GazeTimer.
	/// </summary>
	public void LeftButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("LeftButtonClick", GazeTimer);
		LeftButtonImageHolder.overrideSprite = LeftButtonClicked;
	}

	public void LeftButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("LeftButtonClick");
		LeftButtonImageHolder.overrideSprite = null;
	}

	/// <summary>
	/// Steps one fighter to the left and schedules itself again, so a held gaze keeps stepping.
	/// With GazeTimer 2, the first step comes after 2 seconds and the next ones every 1 second;
	/// below 1 second the interval stays at GazeTimer. Pointer exit or reaching position 0 stops
	/// the repeat.
	/// </summary>
	void LeftButtonClick()
	{
		SoundClickTone2 ();
		if (GazeTimer >= 1)
		{
			Invoke ("LeftButtonClick", GazeTimer * 0.5f);
		}
		if (GazeTimer < 1)
		{
			Invoke ("LeftButtonClick", GazeTimer);
		}
		// Moving closes the shop view and any open RFG or SFG tab before the fighter view is
		// rebuilt.
		WeaponsButtonActive = false;
		DisableWeaponsPanels();
		RFGPanelActive = false;
		SFGPanelActive = false;
		RFGPanelButtonImageHolder.overrideSprite = null;
		SFGPanelButtonImageHolder.overrideSprite = null;
		WeaponsButtonImageHolder.overrideSprite = null;
		MiddleButton.SetActive(true);
		// Leaving the right end makes the right arrow available again.
		if (targetXPos == 28)
		{
			RightButton.SetActive(true);
		}
		
		targetXPos -= 7;
		
		// At the left end the arrow hides and its pending repeat is cancelled, because no exit
		// event will come from a hidden button.
		if (targetXPos == 0)
		{
			LeftButton.SetActive(false);
			LeftButtonImageHolder.overrideSprite = null;
			CancelInvoke("LeftButtonClick");
		}
		ChangeLight();
		FighterViewChanged();
	}
	
	public void RightButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RightButtonClick", GazeTimer);
		RightButtonImageHolder.overrideSprite = RightButtonClicked;
	}

	public void RightButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RightButtonClick");
		RightButtonImageHolder.overrideSprite = null;
	}

	/// <summary>
	/// Mirror of LeftButtonClick: steps by +7 up to 28, repeating at half of GazeTimer when
	/// GazeTimer is at least 1 second.
	/// </summary>
	void RightButtonClick()
	{
		SoundClickTone2 ();
		if (GazeTimer >= 1)
		{
			Invoke ("RightButtonClick", GazeTimer * 0.5f);
		}
		if (GazeTimer < 1)
		{
			Invoke ("RightButtonClick", GazeTimer);
		}
		WeaponsButtonActive = false;
		DisableWeaponsPanels();
		SFGPanelActive = false;
		RFGPanelActive = false;
		RFGPanelButtonImageHolder.overrideSprite = null;
		SFGPanelButtonImageHolder.overrideSprite = null;
		WeaponsButtonImageHolder.overrideSprite = null;
		MiddleButton.SetActive(true);
		if (targetXPos == 0)
		{
			LeftButton.SetActive(true);
		}
		targetXPos += 7;
		
		if (targetXPos == 28)
		{
			RightButton.SetActive(false);
			RightButtonImageHolder.overrideSprite = null;
			CancelInvoke("RightButtonClick");
		}
		ChangeLight();
		FighterViewChanged();
	}
	
	/// <summary>
	/// The five color buttons share this pattern, each with its own index into FighterColor,
	/// ColorClicked and ColorMaterial: yellow 0, blue 1, green 2, black 3, red 4.
	/// </summary>
	public void YellowButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("YellowButtonClick", GazeTimer);
		FighterColor[0].overrideSprite = ColorClicked[0];
	}

	/// <summary>
	/// If this color was just applied, the panels hidden by the click come back at full alpha at
	/// once, and the cost panel returns when the viewed fighter is not owned. Otherwise only the
	/// hover sprite is cleared.
	/// </summary>
	public void YellowButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("YellowButtonClick");
		if (YellowColorActive == false)
		{
			FighterColor[0].overrideSprite = null;
		}
		if (YellowColorActive == true)
		{
			Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
			colorAlpha0.a = 1;
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
			
			if (FighterBought[targetXPos/7] == false)
			{
				FighterCostPanel.SetActive(true);
			}
			for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
			{
				FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
			}
		}
	}

	/// <summary>
	/// Paints the viewed fighter with material 0 and records it in FighterColorATM, which
	/// SaveFighterInfo stores later. The stats panel, slot icons and cost panel are made invisible
	/// so the new paint shows while the gaze stays on the button; the exit handler brings them
	/// back.
	/// </summary>
	void YellowButtonClick()
	{
		SoundClickTone7 ();
		ColorButtonDisable();
		YellowColorActive = true;
		FighterColor[0].overrideSprite = ColorClicked[0];
		int fighter = targetXPos/7;
		Fighter[fighter].GetComponent<Renderer>().material = ColorMaterial[0];
		FighterCostPanel.SetActive(false);
		Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
		colorAlpha0.a = 0;
		FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
		{
			FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
		}
		FighterColorATM[targetXPos/7] = 0;
	}


	public void BlueButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("BlueButtonClick", GazeTimer);
		FighterColor[1].overrideSprite = ColorClicked[1];
	}

	public void BlueButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("BlueButtonClick");
		if (BlueColorActive == false)
		{
			FighterColor[1].overrideSprite = null;
		}
		if (BlueColorActive == true)
		{
			Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
			colorAlpha0.a = 1;
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;

			if (FighterBought[targetXPos/7] == false)
			{
				FighterCostPanel.SetActive(true);
			}
			for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
			{
				FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
			}
		}
	}

	/// <summary>
	/// Same steps as YellowButtonClick, using color index 1.
	/// </summary>
	void BlueButtonClick()
	{
		SoundClickTone7 ();
		ColorButtonDisable();
		BlueColorActive = true;
		FighterColor[1].overrideSprite = ColorClicked[1];
		int fighter = targetXPos/7;
		Fighter[fighter].GetComponent<Renderer>().material = ColorMaterial[1];
		Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
		colorAlpha0.a = 0;
		FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		FighterCostPanel.SetActive(false);
		for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
		{
			FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
		}
		FighterColorATM[targetXPos/7] = 1;
	}

	public void GreenButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("GreenButtonClick", GazeTimer);
		FighterColor[2].overrideSprite = ColorClicked[2];
	}
	
	public void GreenButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("GreenButtonClick");
		if (GreenColorActive == false)
		{
			FighterColor[2].overrideSprite = null;
		}
		if (GreenColorActive == true)
		{
			Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
			colorAlpha0.a = 1;
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
			if (FighterBought[targetXPos/7] == false)
			{
				FighterCostPanel.SetActive(true);
			}
			for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
			{
				FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
			}
		}
	}
	
	/// <summary>
	/// Same steps as YellowButtonClick, using color index 2.
	/// </summary>
	void GreenButtonClick()
	{
		SoundClickTone7 ();
		ColorButtonDisable();
		GreenColorActive = true;
		FighterColor[2].overrideSprite = ColorClicked[2];
		int fighter = targetXPos/7;
		Fighter[fighter].GetComponent<Renderer>().material = ColorMaterial[2];
		Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
		colorAlpha0.a = 0;
		FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		FighterCostPanel.SetActive(false);
		for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
		{
			FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
		}
		FighterColorATM[targetXPos/7] = 2;
	}

	public void BlackButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("BlackButtonClick", GazeTimer);
		FighterColor[3].overrideSprite = ColorClicked[3];
	}

	public void BlackButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("BlackButtonClick");
		if (BlackColorActive == false)
		{
			FighterColor[3].overrideSprite = null;
		}
		if (BlackColorActive == true)
		{
			Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
			colorAlpha0.a = 1;
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;

			if (FighterBought[targetXPos/7] == false)
			{
				FighterCostPanel.SetActive(true);
			}
			for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
			{
				FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
			}
		}
	}

	/// <summary>
	/// Same steps as YellowButtonClick, using color index 3.
	/// </summary>
	void BlackButtonClick()
	{
		SoundClickTone7 ();
		ColorButtonDisable();
		BlackColorActive = true;
		FighterColor[3].overrideSprite = ColorClicked[3];
		int fighter = targetXPos/7;
		Fighter[fighter].GetComponent<Renderer>().material = ColorMaterial[3];
		Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
		colorAlpha0.a = 0;
		FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		FighterCostPanel.SetActive(false);
		for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
		{
			FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
		}
		FighterColorATM[targetXPos/7] = 3;
	}
	
	public void RedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RedButtonClick", GazeTimer);
		FighterColor[4].overrideSprite = ColorClicked[4];
	}

	public void RedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RedButtonClick");
		if (RedColorActive == false)
		{
			FighterColor[4].overrideSprite = null;
		}
		if (RedColorActive == true)
		{
			Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
			colorAlpha0.a = 1;
			FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;

			if (FighterBought[targetXPos/7] == false)
			{
				FighterCostPanel.SetActive(true);
			}
			for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
			{
				FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
			}
		}
	}

	/// <summary>
	/// Same steps as YellowButtonClick, using color index 4.
	/// </summary>
	void RedButtonClick()
	{
		SoundClickTone7 ();
		ColorButtonDisable();
		RedColorActive = true;
		FighterColor[4].overrideSprite = ColorClicked[4];
		int fighter = targetXPos/7;
		Fighter[fighter].GetComponent<Renderer>().material = ColorMaterial[4];
		Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
		colorAlpha0.a = 0;
		FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		FighterCostPanel.SetActive(false);
		for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
		{
			FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
		}
		FighterColorATM[targetXPos/7] = 4;
	}
	
	/// <summary>
	/// Clears every color flag and highlight, so only the color set next shows as selected.
	/// </summary>
	void ColorButtonDisable()
	{
		YellowColorActive = false;
		BlueColorActive = false;
		GreenColorActive = false;
		BlackColorActive = false;
		RedColorActive = false;
		FighterColor[0].overrideSprite = null;
		FighterColor[1].overrideSprite = null;
		FighterColor[2].overrideSprite = null;
		FighterColor[3].overrideSprite = null;
		FighterColor[4].overrideSprite = null;
	}

	/// <summary>
	/// The pressed sprite shows "use" for an owned fighter and "buy" otherwise. Both cases wait
	/// GazeTimer before the click.
	/// </summary>
	public void MiddleButtonPointerEnter()
	{
		if (FighterBought[targetXPos/7] == true)
		{
			gazedAt = true;
			SoundClick8.Play ();
			Invoke("MiddleButtonClick", GazeTimer);
			MiddleButtonImageHolder.overrideSprite = UseButtonClicked;
		}
		else
		{
			gazedAt = true;
			SoundClick8.Play ();
			Invoke("MiddleButtonClick", GazeTimer);
			MiddleButtonImageHolder.overrideSprite = BuyButtonMidClicked;
		}
	}

	/// <summary>
	/// On exit, an owned fighter keeps the use highlight only if it is the selected one
	/// (UseActive). An unowned fighter returns to the plain buy sprite.
	/// </summary>
	public void MiddleButtonPointerExit()
	{
		if (FighterBought[targetXPos/7] == true)
		{
			gazedAt = false;
			CancelInvoke("MiddleButtonClick");
			if (UseActive == false)
			{
				MiddleButtonImageHolder.overrideSprite = null;
			}
		}

		else
		{
			gazedAt = false;
			CancelInvoke("MiddleButtonClick");
			MiddleButtonImageHolder.overrideSprite = BuyButtonMid;
		}
	}

	/// <summary>
	/// Buys the viewed fighter when it is not owned; otherwise selects it as the fighter to fly.
	/// Both paths end by saving the fighter tables.
	/// </summary>
	void MiddleButtonClick()
	{
		if (FighterBought[targetXPos/7] == false)
		{
			// A purchase needs Money of at least the price. With 7000, fighter 0 (5000) leaves
			// 2000; fighter 1 (25000) plays the refusal sound and changes nothing.
			if (Money >= FighterPrice[targetXPos/7]) 
			{
				SoundClickTone5 ();
				Money -= FighterPrice[targetXPos/7];
				FighterBought[targetXPos/7] = true;
				MiddleButtonImageHolder.overrideSprite = null;
				MoneyNumber();
				// FighterViewChanged rebuilds the panels in the owned state, so the weapon slots
				// appear, before ownership is written to storage.
				FighterViewChanged();
				CryptoPlayerPrefsX.SetBoolArray("FighterBought", FighterBought);
				CryptoPlayerPrefsX.SetBool("FighterBought1", true);


				// Tutorial step 0 to 1 when the first action is a purchase: the buy weapons button
				// unlocks and the middle button locks. Cancelling Delay and setting SpeechDelay
				// lets the next ButtonSign highlight phase start the new step's clip at once.
				if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 0)
				{
					BuyWeaponsButton.GetComponent<Button>().interactable = true;
					BuyWeaponsButton.GetComponent<Image>().raycastTarget = true;
					BuyWeaponsButton.GetComponent<BoxCollider>().enabled = true;
					MiddleButton.GetComponent<Button>().interactable = false;
					MiddleButton.GetComponent<Image>().raycastTarget = false;
					MiddleButton.GetComponent<BoxCollider>().enabled = false;
					SecondTimeStep = 1;
					stepChange = true;
					CancelInvoke("Delay");
					SpeechDelay = true;
				}

				// Buying a given fighter right after a mission milestone selects it and goes
				// straight to the briefing scene. The pairs are 3 missions with mission 3 done and
				// fighter 1, 7 with fighter 2, 11 with fighter 3, and 14 with fighter 4. The
				// ambient playback time is stored first.
				int missions = CryptoPlayerPrefs.GetInt ("MissionsAvailable");

				if (missions == 3 && CryptoPlayerPrefsX.GetBool ("Mission3Completed") == true && targetXPos/7 == 1)
				{
					CryptoPlayerPrefs.SetInt ("FighterSelected", targetXPos/7);
					CryptoPlayerPrefsX.SetBool ("FighterSelected1", true);
					PlayerPrefs.SetFloat ("AmbientTime", Ambient.time);
					MenuButtonClick1();
				}

				if (missions == 7 && CryptoPlayerPrefsX.GetBool ("Mission7Completed") == true && targetXPos/7 == 2)
				{
					CryptoPlayerPrefs.SetInt ("FighterSelected", targetXPos/7);
					CryptoPlayerPrefsX.SetBool ("FighterSelected1", true);
					PlayerPrefs.SetFloat ("AmbientTime", Ambient.time);
					MenuButtonClick1();
				}

				if (missions == 11 && CryptoPlayerPrefsX.GetBool ("Mission11Completed") == true && targetXPos/7 == 3)
				{
					CryptoPlayerPrefs.SetInt ("FighterSelected", targetXPos/7);
					CryptoPlayerPrefsX.SetBool ("FighterSelected1", true);
					PlayerPrefs.SetFloat ("AmbientTime", Ambient.time);
					MenuButtonClick1();
				}

				if (missions == 14 && CryptoPlayerPrefsX.GetBool ("Mission14Completed") == true && targetXPos/7 == 4)
				{
					CryptoPlayerPrefs.SetInt ("FighterSelected", targetXPos/7);
					CryptoPlayerPrefsX.SetBool ("FighterSelected1", true);
					PlayerPrefs.SetFloat ("AmbientTime", Ambient.time);
					MenuButtonClick1();
				}
			}
			else
			{
				SoundClickTone6 ();
			}
		}
		else
		{
			// Owned fighter: store it as the selection. FighterSelected1 records that a selection
			// exists, which FighterViewChanged and the use highlight check.
			SoundClickTone ();
			UseActive = true;
			MiddleButtonImageHolder.overrideSprite = UseButtonClicked;
			CryptoPlayerPrefs.SetInt ("FighterSelected", targetXPos/7);
			CryptoPlayerPrefsX.SetBool ("FighterSelected1", true);
			//Instructions for first time playing. Enables buy weapons button.
			if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 0)
			{
				// Same step 0 to 1 unlock as after a purchase, for when the viewed fighter is
				// already owned.
				BuyWeaponsButton.GetComponent<Button>().interactable = true;
				BuyWeaponsButton.GetComponent<Image>().raycastTarget = true;
				BuyWeaponsButton.GetComponent<BoxCollider>().enabled = true;
				MiddleButton.GetComponent<Button>().interactable = false;
				MiddleButton.GetComponent<Image>().raycastTarget = false;
				MiddleButton.GetComponent<BoxCollider>().enabled = false;
				SecondTimeStep = 1;
				stepChange = true;
				CancelInvoke("Delay");
				SpeechDelay = true;
			}

			//Instructions for first time playing. Enables back and play buttons.
			if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeWeaponBuy == 4 && SecondTimeStep == 9)
			{
				// Final tutorial unlock after two purchases and two class 0 picks: the back and
				// play buttons and both arrows become usable, and step 10 highlights play.
				BackButton.GetComponent<Button>().interactable = true;
				BackButton.GetComponent<Image>().raycastTarget = true;
				BackButton.GetComponent<BoxCollider>().enabled = true;
				PlayButton.GetComponent<Button>().interactable = true;
				PlayButton.GetComponent<Image>().raycastTarget = true;
				PlayButton.GetComponent<BoxCollider>().enabled = true;
				LeftButton.GetComponent<Button>().interactable = true;
				LeftButton.GetComponent<Image>().raycastTarget = true;
				LeftButton.GetComponent<BoxCollider>().enabled = true;
				RightButton.GetComponent<Button>().interactable = true;
				RightButton.GetComponent<Image>().raycastTarget = true;
				RightButton.GetComponent<BoxCollider>().enabled = true;
				SecondTimeStep = 10;
				stepChange = true;
				CancelInvoke("Delay");
				SpeechDelay = true;
			}
		}
		// Saves the slot, free-count and color tables on every middle click, whether the fighter
		// is owned or not.
		SaveFighterInfo();
	}
	
	public void WeaponsButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponsButtonClick", GazeTimer);
		WeaponsButtonImageHolder.overrideSprite = WeaponsButtonClicked;
	}

	public void WeaponsButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponsButtonClick");
		if (WeaponsButtonActive == false)
		{
			WeaponsButtonImageHolder.overrideSprite = null;
		}
	}

	/// <summary>
	/// Toggles between the shop view, which opens on the bought-weapons tab, and the fighter view.
	/// </summary>
	void WeaponsButtonClick()
	{
		if (WeaponsButtonActive == false)
		{
			SoundClickTone ();
			DisableWeaponsPanels();
			
			WeaponsButtonImageHolder.overrideSprite = WeaponsButtonClicked;
			WeaponsBoughtButtonImageHolder.overrideSprite = WeaponsBoughtButtonClicked;
			RFGPanelButtonImageHolder.overrideSprite = null;
			SFGPanelButtonImageHolder.overrideSprite = null;
			
			BoughtWeaponsPanel.SetActive(true);
			WeaponsSidePanel.SetActive(true);
			WeaponsButtonActive = true;
			
			MiddleButton.SetActive(false);
			FighterMainPanel.SetActive(false);
			FighterSidePanel.SetActive(false);
			
			// Refresh the bought total shown for each class from WeaponsBought.
			for (int i = 0; i < FighterWeaponBoughtNrAvailable.Length; i++)
			{
				FighterWeaponBoughtNrAvailable[i].overrideSprite = Nr[WeaponsBought[i]];
			}
			
			//Tutorial first time playing: only class 1 RFG weapons can be bought
			if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 1)
			{
				// Besides the class locks, this also locks the SFG tab and the button referenced
				// by CurrentWeaponsBuyButton, then moves to step 2, which highlights the RFG tab.
				SFGWeaponsBuyButton.GetComponent<Button>().interactable = false;
				CurrentWeaponsBuyButton.GetComponent<Button>().interactable = false;
				
				SFGWeaponsBuyButton.GetComponent<Image>().raycastTarget = false;
				CurrentWeaponsBuyButton.GetComponent<Image>().raycastTarget = false;
				
				SFGWeaponsBuyButton.GetComponent<BoxCollider>().enabled = false;
				CurrentWeaponsBuyButton.GetComponent<BoxCollider>().enabled = false;
				
				WeaponClassBuyButton[1].GetComponent<Image>().raycastTarget = false;
				WeaponClassBuyButton[1].GetComponent<Button>().interactable = false;
				WeaponClassBuyButton[1].GetComponent<BoxCollider>().enabled = false;
				
				WeaponClassBuyButton[2].GetComponent<Image>().raycastTarget = false;
				WeaponClassBuyButton[2].GetComponent<Button>().interactable = false;
				WeaponClassBuyButton[2].GetComponent<BoxCollider>().enabled = false;
				
				SecondTimeStep = 2;
				stepChange = true;
				CancelInvoke("Delay");
				SpeechDelay = true;

			}
		}

		else
		{
			// Closing the shop restores the middle button and the fighter panels.
			SoundClickTone1 ();
			WeaponsButtonImageHolder.overrideSprite = null;
			WeaponsButtonActive = false;
			DisableWeaponsPanels();
			
			MiddleButton.SetActive(true);
			FighterMainPanel.SetActive(true);
			FighterSidePanel.SetActive(true);
			
			// The stats panel comes back with all eight slot icons redrawn from the viewed
			// fighter's FighterInfo row.
			if (FirstTimePlaying == true)
			{
				SlotDisable();
				FighterStatsActive = true;
				FighterStatsImage.overrideSprite = FighterStatsButtonClicked;
				FighterMainStatsPanel.SetActive(true);
				FighterMainWeaponsPanel.SetActive(false);
			
				for (int i = 0; i < 8; i++)
				{
					FighterWeaponSlotIconImage[i].overrideSprite = WeaponClassIcon[FighterInfo[targetXPos/7][i]];
				}
			}
			//Tutorial. Next step. Select the first weapon slot
			if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 4)
			{
				// Step 4 to 5 happens when the shop is closed after the two tutorial purchases.
				SecondTimeStep = 5;
				stepChange = true;
				CancelInvoke("Delay");
				SpeechDelay = true;
			}
		}
	}
	
	public void WeaponsBoughtButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponsBoughtButtonClick", GazeTimer);
		WeaponsBoughtButtonImageHolder.overrideSprite = WeaponsBoughtButtonClicked;
	}

	public void WeaponsBoughtButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponsBoughtButtonClick");
		if (WeaponsButtonActive == false)
		{
			WeaponsBoughtButtonImageHolder.overrideSprite = null;
		}
	}

	/// <summary>
	/// Switches to the bought-weapons tab, clears the RFG and SFG tab highlights and refreshes the
	/// totals.
	/// </summary>
	void WeaponsBoughtButtonClick()
	{
		SoundClickTone ();
		SFGPanelActive = false;
		RFGPanelActive = false;
		WeaponsBoughtPanelActive = true;
		RFGPanelButtonImageHolder.overrideSprite = null;
		SFGPanelButtonImageHolder.overrideSprite = null;

		DisableWeaponsPanels();
		BoughtWeaponsPanel.SetActive(true);
		
		for (int i = 0; i < FighterWeaponBoughtNrAvailable.Length; i++)
		{
			FighterWeaponBoughtNrAvailable[i].overrideSprite = Nr[WeaponsBought[i]];
		}
	}
	
	public void SFGPanelButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFGPanelButtonClick", GazeTimer);
		SFGPanelButtonImageHolder.overrideSprite = SFGPanelButtonClicked;
	}

	public void SFGPanelButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFGPanelButtonClick");
		if (SFGPanelActive == false)
		{
			SFGPanelButtonImageHolder.overrideSprite = null;
		}
	}

	/// <summary>
	/// Opens the SFG tab (classes 3 to 5). Any class already at 8 purchases gets the max sprite and
	/// a disabled collider here, because MaxReached starts false in each session.
	/// </summary>
	void SFGPanelButtonClick()
	{
		SoundClickTone ();
		SFGPanelActive = true;
		RFGPanelActive = false;
		WeaponsBoughtPanelActive = false;
		WeaponsBoughtButtonImageHolder.overrideSprite = null;
		RFGPanelButtonImageHolder.overrideSprite = null;
		DisableWeaponsPanels();
		SFGPanel.SetActive(true);

		for (int i = 3; i < 6; i++)
		{
			if (WeaponsBought[i] >= 8)
			{
				WeaponClassBuyButton[i].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[i].overrideSprite = MaxBought;
			}
		}
	}

	public void RFGPanelButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFGPanelButtonClick", GazeTimer);
		RFGPanelButtonImageHolder.overrideSprite = RFGPanelButtonClicked;
	}

	public void RFGPanelButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFGPanelButtonClick");
		if (RFGPanelActive == false)
		{
			RFGPanelButtonImageHolder.overrideSprite = null;
		}
	}

	/// <summary>
	/// Opens the RFG tab (classes 0 to 2), with the same check for classes already at 8 purchases.
	/// </summary>
	void RFGPanelButtonClick()
	{
		SoundClickTone ();
		SFGPanelActive = false;
		RFGPanelActive = true;
		WeaponsBoughtPanelActive = false;
		WeaponsBoughtButtonImageHolder.overrideSprite = null;
		SFGPanelButtonImageHolder.overrideSprite = null;
		DisableWeaponsPanels();
		RFGPanel.SetActive(true);

		for (int i = 0; i < 3; i++)
		{
			if (WeaponsBought[i] >= 8)
			{
				WeaponClassBuyButton[i].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[i].overrideSprite = MaxBought;
			}
		}
		//Tutorial. Next step. Select buy class 1 weapon.
		if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 2)
		{
			// Step 2 to 3 once the RFG tab is opened.
			SecondTimeStep = 3;
			stepChange = true;
			CancelInvoke("Delay");
			SpeechDelay = true;
		}
	}

	public void RFGClass1BuyButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFGClass1BuyButtonClick", GazeTimer);
		WeaponClassBuyButtonImageHolder[0].overrideSprite = BuyButtonClicked;
	}

	public void RFGClass1BuyButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFGClass1BuyButtonClick");
		if (MaxReached[0] == false)
		{
			WeaponClassBuyButtonImageHolder[0].overrideSprite = null;
		}
	}

	/// <summary>
	/// Buys one class 0 weapon. All six buy handlers share this pattern: check Money against
	/// WeaponPrice, deduct it, add one free unit of the class to all five fighters and one to
	/// WeaponsBought, then store WeaponsBought and its marker flag.
	/// </summary>
	void RFGClass1BuyButtonClick()
	{
		WeaponClassBuyButtonImageHolder[0].overrideSprite = null;
		gazedAt = false;
		if (Money >= WeaponPrice[0]) 
		{
			SoundClickTone5 ();
			Money -= WeaponPrice[0];
			MoneyNumber();
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i][0]++;
			}
			WeaponsBought[0]++;
			// The cap is checked after the increment, so the purchase that takes the total from 7
			// to 8 sets MaxReached and disables the collider.
			if (WeaponsBought[0] >= 8)
			{
				MaxReached[0] = true;
				WeaponClassBuyButton[0].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[0].overrideSprite = MaxBought;
			}
			CryptoPlayerPrefsX.SetIntArray("WeaponsBought", WeaponsBought);
			CryptoPlayerPrefsX.SetBool("WeaponsBought1", true);
			//First time playing second time tutorial
			if (SecondTimePlaying == false && FirstTimePlaying == true)
			{
				// Counts tutorial purchases. The second one during step 3 locks this buy button,
				// unlocks weapon slot 0 and moves to step 4.
				SecondTimeWeaponBuy++;
				if (SecondTimeWeaponBuy == 2 && SecondTimeStep == 3)
				{
					WeaponClassBuyButton[0].GetComponent<Image>().raycastTarget = false;
					WeaponClassBuyButton[0].GetComponent<Button>().interactable = false;
					WeaponClassBuyButton[0].GetComponent<BoxCollider>().enabled = false;
					
					WeaponSlot[0].GetComponent<Image>().raycastTarget = true;
					WeaponSlot[0].GetComponent<Button>().interactable = true;
					WeaponSlot[0].GetComponent<BoxCollider>().enabled = true;
					SecondTimeStep = 4;
					stepChange = true;
					CancelInvoke("Delay");
					SpeechDelay = true;

				}
			}
		}

		else
		{
			// Not enough money: only the refusal sound plays, and no state changes.
			SoundClickTone6 ();
		}
	}

	public void RFGClass2BuyButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFGClass2BuyButtonClick", GazeTimer);
		WeaponClassBuyButtonImageHolder[1].overrideSprite = BuyButtonClicked;
	}
	
	public void RFGClass2BuyButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFGClass2BuyButtonClick");
		if (MaxReached[1] == false)
		{
			WeaponClassBuyButtonImageHolder[1].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same purchase flow as class 0, with index 1 and price 10000, and without tutorial counting.
	/// </summary>
	void RFGClass2BuyButtonClick()
	{
		WeaponClassBuyButtonImageHolder[1].overrideSprite = null;
		if (Money >= WeaponPrice[1]) 
		{
			SoundClickTone5 ();
			Money -= WeaponPrice[1];
			MoneyNumber();
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i][1]++;
			}
			WeaponsBought[1]++;
			if (WeaponsBought[1] >= 8)
			{
				MaxReached[1] = true;
				WeaponClassBuyButton[1].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[1].overrideSprite = MaxBought;
			}
			CryptoPlayerPrefsX.SetIntArray("WeaponsBought", WeaponsBought);
			CryptoPlayerPrefsX.SetBool("WeaponsBought1", true);
		}
		
		else
		{
			SoundClickTone6 ();
		}
	}

	public void RFGClass3BuyButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFGClass3BuyButtonClick", GazeTimer);
		WeaponClassBuyButtonImageHolder[2].overrideSprite = BuyButtonClicked;
	}
	
	public void RFGClass3BuyButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFGClass3BuyButtonClick");
		if (MaxReached[2] == false)
		{
			WeaponClassBuyButtonImageHolder[2].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same purchase flow, with index 2 and price 100000.
	/// </summary>
	void RFGClass3BuyButtonClick()
	{
		WeaponClassBuyButtonImageHolder[2].overrideSprite = null;
		if (Money >= WeaponPrice[2]) 
		{
			SoundClickTone5 ();
			Money -= WeaponPrice[2];
			MoneyNumber();
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i][2]++;
			}
			WeaponsBought[2]++;
			if (WeaponsBought[2] >= 8)
			{
				MaxReached[2] = true;
				WeaponClassBuyButton[2].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[2].overrideSprite = MaxBought;
			}
			CryptoPlayerPrefsX.SetIntArray("WeaponsBought", WeaponsBought);
			CryptoPlayerPrefsX.SetBool("WeaponsBought1", true);
		}
		
		else
		{
			SoundClickTone6 ();
		}
	}

	public void SFGClass1BuyButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFGClass1BuyButtonClick", GazeTimer);
		WeaponClassBuyButtonImageHolder[3].overrideSprite = BuyButtonClicked;
	}
	
	public void SFGClass1BuyButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFGClass1BuyButtonClick");
		if (MaxReached[3] == false)
		{
			WeaponClassBuyButtonImageHolder[3].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same purchase flow, with index 3 and price 1500.
	/// </summary>
	void SFGClass1BuyButtonClick()
	{
		WeaponClassBuyButtonImageHolder[3].overrideSprite = null;
		if (Money >= WeaponPrice[3]) 
		{
			SoundClickTone5 ();
			Money -= WeaponPrice[3];
			MoneyNumber();
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i][3]++;
			}
			WeaponsBought[3]++;
			if (WeaponsBought[3] >= 8)
			{
				MaxReached[3] = true;
				WeaponClassBuyButton[3].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[3].overrideSprite = MaxBought;
			}
			CryptoPlayerPrefsX.SetIntArray("WeaponsBought", WeaponsBought);
			CryptoPlayerPrefsX.SetBool("WeaponsBought1", true);
		}
		
		else
		{
			SoundClickTone6 ();
		}
	}

	public void SFGClass2BuyButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFGClass2BuyButtonClick", GazeTimer);
		WeaponClassBuyButtonImageHolder[4].overrideSprite = BuyButtonClicked;
	}
	
	public void SFGClass2BuyButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFGClass2BuyButtonClick");
		if (MaxReached[4] == false)
		{
			WeaponClassBuyButtonImageHolder[4].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same purchase flow, with index 4 and price 15000.
	/// </summary>
	void SFGClass2BuyButtonClick()
	{
		WeaponClassBuyButtonImageHolder[4].overrideSprite = null;
		if (Money >= WeaponPrice[4]) 
		{
			SoundClickTone5 ();
			Money -= WeaponPrice[4];
			MoneyNumber();
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i][4]++;
			}
			WeaponsBought[4]++;
			if (WeaponsBought[4] >= 8)
			{
				MaxReached[4] = true;
				WeaponClassBuyButton[4].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[4].overrideSprite = MaxBought;
			}
			CryptoPlayerPrefsX.SetIntArray("WeaponsBought", WeaponsBought);
			CryptoPlayerPrefsX.SetBool("WeaponsBought1", true);
		}
		
		else
		{
			SoundClickTone6 ();
		}
	}

	public void SFGClass3BuyButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFGClass3BuyButtonClick", GazeTimer);
		WeaponClassBuyButtonImageHolder[5].overrideSprite = BuyButtonClicked;
	}
	
	public void SFGClass3BuyButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFGClass3BuyButtonClick");
		if (MaxReached[5] == false)
		{
			WeaponClassBuyButtonImageHolder[5].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same purchase flow, with index 5 and price 150000.
	/// </summary>
	void SFGClass3BuyButtonClick()
	{
		WeaponClassBuyButtonImageHolder[5].overrideSprite = null;
		if (Money >= WeaponPrice[5]) 
		{
			SoundClickTone5 ();
			Money -= WeaponPrice[5];
			MoneyNumber();
			for (int i = 0; i < 5; i++)
			{
				FighterWeaponInfo[i][5]++;
			}
			WeaponsBought[5]++;
			if (WeaponsBought[5] >= 8)
			{
				MaxReached[5] = true;
				WeaponClassBuyButton[5].GetComponent<BoxCollider>().enabled = false;
				WeaponClassBuyButtonImageHolder[5].overrideSprite = MaxBought;
			}
			CryptoPlayerPrefsX.SetIntArray("WeaponsBought", WeaponsBought);
			CryptoPlayerPrefsX.SetBool("WeaponsBought1", true);
		}
		
		else
		{
			SoundClickTone6 ();
		}
	}
	
	public void MenuButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("MenuButtonClick", GazeTimer);
		MenuButtonImageHolder.overrideSprite = MenuButtonClicked;
	}

	public void MenuButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("MenuButtonClick");
		MenuButtonImageHolder.overrideSprite = null;
	}

	/// <summary>
	/// Saves the fighter tables and loads the briefing scene 0.4 seconds later, after the closing
	/// sound has started.
	/// </summary>
	void MenuButtonClick()
	{
		SoundClickTone1 ();
		SaveFighterInfo();
		Invoke("MenuButtonClick1", 0.4f);
	}

	/// <summary>
	/// Also called directly by MiddleButtonClick after a milestone purchase.
	/// </summary>
	void MenuButtonClick1()
	{
		Application.LoadLevel ("BriefingRoomScene");
	}

	/// <summary>
	/// Checks the stored selected fighter, not the viewed one. If all eight of its FighterInfo
	/// entries are 6 and FirstTimePlaying is true, the scheduled play click is cancelled and a
	/// warning sound plays. Eight empty slots give WeaponsCheck 8; one fitted weapon gives 7 and
	/// play goes ahead.
	/// </summary>
	public void PlayButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("PlayButtonClick", GazeTimer);
		PlayButtonImageHolder.overrideSprite = PlayButtonClicked;
		for (int i = 0; i < 8; i++) 
		{
			if (FighterInfo [CryptoPlayerPrefs.GetInt ("FighterSelected")][i] == 6) 
			{
				WeaponsCheck++;
			}
		}
		if (WeaponsCheck == 8 && FirstTimePlaying == true)
		{
			CancelInvoke ("PlayButtonClick");
			NoWeaponsSource.Play ();
		}
		WeaponsCheck = 0;
		// Stores the current fits on each hover over play, before any scene change.
		SaveFighterInfo();
	}

	public void PlayButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("PlayButtonClick");
		PlayButtonImageHolder.overrideSprite = null;
	}

	void PlayButtonClick()
	{
		SoundClickTone ();
		Invoke("PlayButtonClick1", 0.4f);
	}

	/// <summary>
	/// Records that the tutorial was finished by setting "SecondTime", then loads the next scene.
	/// </summary>
	void PlayButtonClick1()
	{
		if (SecondTimePlaying == false && FirstTimePlaying == true)
		{
			CryptoPlayerPrefsX.SetBool("SecondTime", true);
		}
		Application.LoadLevel ("ViewCorrectionScene");
	}

	public void RFG1PickedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFG1PickedButtonClick", GazeTimer);
		FighterWeaponSelectImageHolder[0].overrideSprite = FighterWeaponSelectClicked[0];
	}

	public void RFG1PickedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFG1PickedButtonClick");
		if (WeaponSelectActive[0] == false)
		{
			FighterWeaponSelectImageHolder[0].overrideSprite = null;
		}
	}

	/// <summary>
	/// Fits or removes class 0 in slot SlotClicked of the viewed fighter. To fit it, the slot's
	/// previous class (if any) goes back to the free pool, 0 is stored and one class 0 unit is
	/// taken. For example, with the slot holding class 3 and free counts of 2 for class 0 and 1 for
	/// class 3, the click leaves class 3 at 2, class 0 at 1 and the slot holding 0.
	/// </summary>
	void RFG1PickedButtonClick()
	{
		if (WeaponSelectActive[0] == false)
		{
			SoundClickTone3 ();
			WeaponSelectDisable();
			WeaponSelectActive[0] = true;
			FighterWeaponSelectImageHolder[0].overrideSprite = FighterWeaponSelectClicked[0];
			
			if (FighterInfo[targetXPos/7][SlotClicked] < 6)
			{
				FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			}
			
			FighterInfo[targetXPos/7][SlotClicked] = 0;
			FighterWeaponInfo[targetXPos/7][0]--;
			
			// Redraw the free count shown for each class.
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
			//First time second buy tutorial steps
			if (SecondTimePlaying == false && FirstTimePlaying == true)
			{
				// Tutorial picks: the third counted action (the first pick) during step 6 unlocks
				// slot 1 and moves to step 7. The fourth, during step 8, unlocks the middle button
				// for step 9.
				SecondTimeWeaponBuy++;
				if (SecondTimeWeaponBuy == 3 && SecondTimeStep == 6)
				{
					WeaponSlot[1].GetComponent<Button>().interactable = true;
					WeaponSlot[1].GetComponent<Image>().raycastTarget = true;
					WeaponSlot[1].GetComponent<BoxCollider>().enabled = true;
					SecondTimeStep = 7;
					stepChange = true;
					CancelInvoke("Delay");
					SpeechDelay = true;

				}

				if (SecondTimeWeaponBuy == 4 && SecondTimeStep == 8)
				{
					MiddleButton.GetComponent<Button>().interactable = true;
					MiddleButton.GetComponent<Image>().raycastTarget = true;
					MiddleButton.GetComponent<BoxCollider>().enabled = true;
					SecondTimeStep = 9;
					stepChange = true;
					CancelInvoke("Delay");
					SpeechDelay = true;

				}
			}
		}

		else
		{
			// A second click on the selected class removes the weapon, returns it to the pool and
			// marks the slot empty with 6.
			SoundClickTone4 ();
			WeaponSelectDisable();
			FighterWeaponSelectImageHolder[0].overrideSprite = null;
			FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			FighterInfo[targetXPos/7][SlotClicked] = 6;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
	}

	public void RFG2PickedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFG2PickedButtonClick", GazeTimer);
		FighterWeaponSelectImageHolder[1].overrideSprite = FighterWeaponSelectClicked[1];
	}

	public void RFG2PickedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFG2PickedButtonClick");
		if (WeaponSelectActive[1] == false)
		{
			FighterWeaponSelectImageHolder[1].overrideSprite = null;
		}
	}

	/// <summary>
	/// Same fit-or-remove logic as RFG1PickedButtonClick for class 1, without tutorial counting.
	/// </summary>
	void RFG2PickedButtonClick()
	{
		if (WeaponSelectActive[1] == false)
		{
			SoundClickTone3 ();
			WeaponSelectDisable();
			WeaponSelectActive[1] = true;
			FighterWeaponSelectImageHolder[1].overrideSprite = FighterWeaponSelectClicked[1];
			
			if (FighterInfo[targetXPos/7][SlotClicked] < 6)
			{
				FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			}
			
			FighterInfo[targetXPos/7][SlotClicked] = 1;
			FighterWeaponInfo[targetXPos/7][1]--;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
		
		else
		{
			SoundClickTone4 ();
			WeaponSelectDisable();
			FighterWeaponSelectImageHolder[1].overrideSprite = null;
			FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			FighterInfo[targetXPos/7][SlotClicked] = 6;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
	}

	public void RFG3PickedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("RFG3PickedButtonClick", GazeTimer);
		FighterWeaponSelectImageHolder[2].overrideSprite = FighterWeaponSelectClicked[2];
	}

	public void RFG3PickedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("RFG3PickedButtonClick");
		if (WeaponSelectActive[2] == false)
		{
			FighterWeaponSelectImageHolder[2].overrideSprite = null;
		}
	}

	/// <summary>
	/// Same fit-or-remove logic for class 2.
	/// </summary>
	void RFG3PickedButtonClick()
	{
		if (WeaponSelectActive[2] == false)
		{
			SoundClickTone3 ();
			WeaponSelectDisable();
			WeaponSelectActive[2] = true;
			FighterWeaponSelectImageHolder[2].overrideSprite = FighterWeaponSelectClicked[2];
			
			if (FighterInfo[targetXPos/7][SlotClicked] < 6)
			{
				FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			}
			
			FighterInfo[targetXPos/7][SlotClicked] = 2;
			FighterWeaponInfo[targetXPos/7][2]--;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
		
		else
		{
			SoundClickTone4 ();
			WeaponSelectDisable();
			FighterWeaponSelectImageHolder[2].overrideSprite = null;
			FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			FighterInfo[targetXPos/7][SlotClicked] = 6;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
	}

	public void SFG1PickedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFG1PickedButtonClick", GazeTimer);
		FighterWeaponSelectImageHolder[3].overrideSprite = FighterWeaponSelectClicked[3];
	}

	public void SFG1PickedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFG1PickedButtonClick");
		if (WeaponSelectActive[3] == false)
		{
			FighterWeaponSelectImageHolder[3].overrideSprite = null;
		}
	}

	/// <summary>
	/// Same fit-or-remove logic for class 3.
	/// </summary>
	void SFG1PickedButtonClick()
	{
		if (WeaponSelectActive[3] == false)
		{
			SoundClickTone3 ();
			WeaponSelectDisable();
			WeaponSelectActive[3] = true;
			FighterWeaponSelectImageHolder[3].overrideSprite = FighterWeaponSelectClicked[3];
			
			if (FighterInfo[targetXPos/7][SlotClicked] < 6)
			{
				FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			}
			
			FighterInfo[targetXPos/7][SlotClicked] = 3;
			FighterWeaponInfo[targetXPos/7][3]--;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
		
		else
		{
			SoundClickTone4 ();
			WeaponSelectDisable();
			FighterWeaponSelectImageHolder[3].overrideSprite = null;
			FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			FighterInfo[targetXPos/7][SlotClicked] = 6;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
	}

	public void SFG2PickedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFG2PickedButtonClick", GazeTimer);
		FighterWeaponSelectImageHolder[4].overrideSprite = FighterWeaponSelectClicked[4];
	}

	public void SFG2PickedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFG2PickedButtonClick");
		if (WeaponSelectActive[4] == false)
		{
			FighterWeaponSelectImageHolder[4].overrideSprite = null;
		}
	}

	/// <summary>
	/// Same fit-or-remove logic for class 4.
	/// </summary>
	void SFG2PickedButtonClick()
	{
		if (WeaponSelectActive[4] == false)
		{
			SoundClickTone3 ();
			WeaponSelectDisable();
			WeaponSelectActive[4] = true;
			FighterWeaponSelectImageHolder[4].overrideSprite = FighterWeaponSelectClicked[4];
			
			if (FighterInfo[targetXPos/7][SlotClicked] < 6)
			{
				FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			}
			
			FighterInfo[targetXPos/7][SlotClicked] = 4;
			FighterWeaponInfo[targetXPos/7][4]--;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
		
		else
		{
			SoundClickTone4 ();
			WeaponSelectDisable();
			FighterWeaponSelectImageHolder[4].overrideSprite = null;
			FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			FighterInfo[targetXPos/7][SlotClicked] = 6;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
	}

	public void SFG3PickedButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("SFG3PickedButtonClick", GazeTimer);
		FighterWeaponSelectImageHolder[5].overrideSprite = FighterWeaponSelectClicked[5];
	}

	public void SFG3PickedButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("SFG3PickedButtonClick");
		if (WeaponSelectActive[5] == false)
		{
			FighterWeaponSelectImageHolder[5].overrideSprite = null;
		}
	}

	/// <summary>
	/// Same fit-or-remove logic for class 5.
	/// </summary>
	void SFG3PickedButtonClick()
	{
		if (WeaponSelectActive[5] == false)
		{
			SoundClickTone3 ();
			WeaponSelectDisable();
			WeaponSelectActive[5] = true;
			FighterWeaponSelectImageHolder[5].overrideSprite = FighterWeaponSelectClicked[5];
			
			if (FighterInfo[targetXPos/7][SlotClicked] < 6)
			{
				FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			}
			
			FighterInfo[targetXPos/7][SlotClicked] = 5;
			FighterWeaponInfo[targetXPos/7][5]--;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
		
		else
		{
			SoundClickTone4 ();
			WeaponSelectDisable();
			FighterWeaponSelectImageHolder[5].overrideSprite = null;
			FighterWeaponInfo[targetXPos/7][FighterInfo[targetXPos/7][SlotClicked]]++;
			FighterInfo[targetXPos/7][SlotClicked] = 6;
			
			for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
			{
				FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
			}
		}
	}

	/// <summary>
	/// Clears all class selections and highlights. Every pick and slot click calls it first, so at
	/// most one class shows as selected.
	/// </summary>
	void WeaponSelectDisable()
	{
		for (int i = 0; i < WeaponSelectActive.Length; i++)
		{
			WeaponSelectActive[i] = false;
			FighterWeaponSelectImageHolder[i].overrideSprite = null;
		}
	}

	public void FighterStatsButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("FighterStatsButtonClick", GazeTimer);
		FighterStatsImage.overrideSprite = FighterStatsButtonClicked;
	}

	public void FighterStatsButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("FighterStatsButtonClick");
		if (FighterStatsActive == false)
		{
			FighterStatsImage.overrideSprite = null;
		}
	}

	/// <summary>
	/// When FirstTimePlaying is true, returns from the choice panel to the stats panel and redraws
	/// all eight icons from FighterInfo. Otherwise only the sound plays.
	/// </summary>
	void FighterStatsButtonClick()
	{
		SoundClickTone ();
		if (FirstTimePlaying == true)
		{
			SlotDisable();
			FighterStatsActive = true;
			FighterStatsImage.overrideSprite = FighterStatsButtonClicked;
			FighterMainStatsPanel.SetActive(true);
			FighterMainWeaponsPanel.SetActive(false);

			for (int i = 0; i < 8; i++)
			{
				FighterWeaponSlotIconImage[i].overrideSprite = WeaponClassIcon[FighterInfo[targetXPos/7][i]];
			}
		}
	}

	public void WeaponSlot1ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot1ButtonClick", GazeTimer);
		WeaponSlotImage[0].overrideSprite = WeaponSlotClicked[0];
	}

	public void WeaponSlot1ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot1ButtonClick");
		if (WeaponSlotActive[0] == false)
		{
			WeaponSlotImage[0].overrideSprite = null;
		}
	}

	/// <summary>
	/// Opens the weapon choice panel for slot 0 of the viewed fighter, highlights the class it
	/// holds, then limits the choosable classes by fighter.
	/// </summary>
	void WeaponSlot1ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[0] = true;
		WeaponSlotImage[0].overrideSprite = WeaponSlotClicked[0];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		
		SlotClicked = 0;
		
		// A filled slot highlights its class and sets WeaponSelectActive, so clicking that class
		// again removes it.
		if (FighterInfo[targetXPos/7][0] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][0]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][0]];
			WeaponSelectActive[FighterInfo[targetXPos/7][0]] = true;
		}
		
		// First enable each class whose free count is above 0, or that this slot already holds so
		// it can be removed. The blocks below then switch off the classes this fighter may not fit
		// here.
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][0] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		// Fighters 0 and 1 (positions 0 and 7) may fit only classes 0 and 3 in this slot. Fighters
		// 2 and 3 also get classes 1 and 4, and fighter 4 gets all six.
		if (targetXPos < 14)
		{
			MaxClassImageHolder.overrideSprite = null;
			FighterWeaponSelect[2].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[2].SetActive(false);
			FighterWeaponSelect[5].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[5].SetActive(false);
			FighterWeaponSelect[1].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[1].SetActive(false);
			FighterWeaponSelect[4].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[4].SetActive(false);
			FighterWeaponSelect[1].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[4].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[2].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[5].GetComponent<BoxCollider>().enabled = false;

		}
		
		if (targetXPos == 14 || targetXPos == 21)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[1];
			FighterWeaponSelect[2].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[2].SetActive(false);
			FighterWeaponSelect[5].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[5].SetActive(false);
			FighterWeaponSelect[2].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[5].GetComponent<BoxCollider>().enabled = false;
		}
		if (targetXPos == 28)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[2];
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
		//Tutorial weapon choosing panel. Goes to next step.
		if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 5)
		{
			// Step 5 to 6 when slot 0 is opened.
			SecondTimeStep = 6;
			stepChange = true;
			CancelInvoke("Delay");
			SpeechDelay = true;

		}
	}

	public void WeaponSlot2ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot2ButtonClick", GazeTimer);
		WeaponSlotImage[1].overrideSprite = WeaponSlotClicked[1];
	}
	
	public void WeaponSlot2ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot2ButtonClick");
		if (WeaponSlotActive[1] == false)
		{
			WeaponSlotImage[1].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same as WeaponSlot1ButtonClick for slot 1, with the same class limits per fighter.
	/// </summary>
	void WeaponSlot2ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[1] = true;
		WeaponSlotImage[1].overrideSprite = WeaponSlotClicked[1];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		
		SlotClicked = 1;
		
		if (FighterInfo[targetXPos/7][1] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][1]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][1]];
			WeaponSelectActive[FighterInfo[targetXPos/7][1]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][1] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		if (targetXPos < 14)
		{
			MaxClassImageHolder.overrideSprite = null;
			FighterWeaponSelect[2].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[2].SetActive(false);
			FighterWeaponSelect[5].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[5].SetActive(false);
			FighterWeaponSelect[1].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[1].SetActive(false);
			FighterWeaponSelect[4].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[4].SetActive(false);
			FighterWeaponSelect[1].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[4].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[2].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[5].GetComponent<BoxCollider>().enabled = false;
			
		}
		
		if (targetXPos == 14 || targetXPos == 21)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[1];
			FighterWeaponSelect[2].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[2].SetActive(false);
			FighterWeaponSelect[5].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[5].SetActive(false);
			FighterWeaponSelect[2].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[5].GetComponent<BoxCollider>().enabled = false;
		}
		if (targetXPos == 28)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[2];
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
		//Tutorial weapon 2 slot. Goes to next step
		if (SecondTimePlaying == false && FirstTimePlaying == true && SecondTimeStep == 7)
		{
			// Step 7 to 8, without setting stepChange or SpeechDelay; step 8 plays no clip in
			// ButtonSign.
			SecondTimeStep = 8;
		}
	}

	public void WeaponSlot3ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot3ButtonClick", GazeTimer);
		WeaponSlotImage[2].overrideSprite = WeaponSlotClicked[2];
	}
	
	public void WeaponSlot3ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot3ButtonClick");
		if (WeaponSlotActive[2] == false)
		{
			WeaponSlotImage[2].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Opens the choice panel for slot 2, which has its own class limits.
	/// </summary>
	void WeaponSlot3ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[2] = true;
		WeaponSlotImage[2].overrideSprite = WeaponSlotClicked[2];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		
		SlotClicked = 2;
		
		if (FighterInfo[targetXPos/7][2] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][2]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][2]];
			WeaponSelectActive[FighterInfo[targetXPos/7][2]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][2] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}

		// For this slot, positions below 21 block classes 2 and 5; fighter 0 does not show this
		// slot at all. Fighters 3 and 4 may fit all six classes.
		if (targetXPos < 21)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[1];
			FighterWeaponSelect[2].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[2].SetActive(false);
			FighterWeaponSelect[5].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[5].SetActive(false);
			FighterWeaponSelect[2].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[5].GetComponent<BoxCollider>().enabled = false;
		}
		
		if (targetXPos == 28 || targetXPos == 21)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[2];
		}

		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
	}

	public void WeaponSlot4ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot4ButtonClick", GazeTimer);
		WeaponSlotImage[3].overrideSprite = WeaponSlotClicked[3];
	}
	
	public void WeaponSlot4ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot4ButtonClick");
		if (WeaponSlotActive[3] == false)
		{
			WeaponSlotImage[3].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Same as WeaponSlot3ButtonClick for slot 3.
	/// </summary>
	void WeaponSlot4ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[3] = true;
		WeaponSlotImage[3].overrideSprite = WeaponSlotClicked[3];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		SlotClicked = 3;
		
		if (FighterInfo[targetXPos/7][3] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][3]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][3]];
			WeaponSelectActive[FighterInfo[targetXPos/7][3]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][3] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		if (targetXPos < 21)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[1];
			FighterWeaponSelect[2].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[2].SetActive(false);
			FighterWeaponSelect[5].GetComponent<Button>().interactable = false;
			FighterWeaponSelectNr[5].SetActive(false);
			FighterWeaponSelect[2].GetComponent<BoxCollider>().enabled = false;
			FighterWeaponSelect[5].GetComponent<BoxCollider>().enabled = false;
		}
		
		if (targetXPos == 28 || targetXPos == 21)
		{
			MaxClassImageHolder.overrideSprite = MaxClassImage[2];
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
	}

	public void WeaponSlot5ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot5ButtonClick", GazeTimer);
		WeaponSlotImage[4].overrideSprite = WeaponSlotClicked[4];
	}
	
	public void WeaponSlot5ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot5ButtonClick");
		if (WeaponSlotActive[4] == false)
		{
			WeaponSlotImage[4].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Slot 4 has no class limit. FighterViewChanged shows it only for fighters 3 and 4.
	/// </summary>
	void WeaponSlot5ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[4] = true;
		WeaponSlotImage[4].overrideSprite = WeaponSlotClicked[4];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		SlotClicked = 4;
		
		if (FighterInfo[targetXPos/7][4] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][4]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][4]];
			WeaponSelectActive[FighterInfo[targetXPos/7][4]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][4] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
		MaxClassImageHolder.overrideSprite = MaxClassImage[2];
	}

	public void WeaponSlot6ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot6ButtonClick", GazeTimer);
		WeaponSlotImage[5].overrideSprite = WeaponSlotClicked[5];
	}
	
	public void WeaponSlot6ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot6ButtonClick");
		if (WeaponSlotActive[5] == false)
		{
			WeaponSlotImage[5].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Slot 5 has no class limit and is shown for fighters 3 and 4.
	/// </summary>
	void WeaponSlot6ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[5] = true;
		WeaponSlotImage[5].overrideSprite = WeaponSlotClicked[5];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		SlotClicked = 5;
		
		if (FighterInfo[targetXPos/7][5] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][5]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][5]];
			WeaponSelectActive[FighterInfo[targetXPos/7][5]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][5] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
		MaxClassImageHolder.overrideSprite = MaxClassImage[2];
	}

	public void WeaponSlot7ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot7ButtonClick", GazeTimer);
		WeaponSlotImage[6].overrideSprite = WeaponSlotClicked[6];
	}
	
	public void WeaponSlot7ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot7ButtonClick");
		if (WeaponSlotActive[6] == false)
		{
			WeaponSlotImage[6].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Slot 6 has no class limit and is shown only for fighter 4.
	/// </summary>
	void WeaponSlot7ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[6] = true;
		WeaponSlotImage[6].overrideSprite = WeaponSlotClicked[6];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		SlotClicked = 6;
		
		if (FighterInfo[targetXPos/7][6] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][6]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][6]];
			WeaponSelectActive[FighterInfo[targetXPos/7][6]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][6] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
		MaxClassImageHolder.overrideSprite = MaxClassImage[2];
	}
	
	public void WeaponSlot8ButtonPointerEnter()
	{
		gazedAt = true;
		SoundClick8.Play ();
		Invoke("WeaponSlot8ButtonClick", GazeTimer);
		WeaponSlotImage[7].overrideSprite = WeaponSlotClicked[7];
	}
	
	public void WeaponSlot8ButtonPointerExit()
	{
		gazedAt = false;
		CancelInvoke("WeaponSlot8ButtonClick");
		if (WeaponSlotActive[7] == false)
		{
			WeaponSlotImage[7].overrideSprite = null;
		}
	}
	
	/// <summary>
	/// Slot 7 has no class limit and is shown only for fighter 4.
	/// </summary>
	void WeaponSlot8ButtonClick()
	{
		SoundClickTone ();
		SlotDisable();
		WeaponSlotActive[7] = true;
		WeaponSlotImage[7].overrideSprite = WeaponSlotClicked[7];
		FighterMainStatsPanel.SetActive(false);
		FighterMainWeaponsPanel.SetActive(true);
		SlotClicked = 7;
		
		if (FighterInfo[targetXPos/7][7] < 6)
		{
			FighterWeaponSelectImageHolder[FighterInfo[targetXPos/7][7]].overrideSprite = FighterWeaponSelectClicked[FighterInfo[targetXPos/7][7]];
			WeaponSelectActive[FighterInfo[targetXPos/7][7]] = true;
		}
		
		for (int i = 0; i < 6; i++)
		{
			FighterWeaponSelect[i].GetComponent<Button>().interactable = true;
			FighterWeaponSelectNr[i].SetActive(true);
			if (FighterWeaponInfo[targetXPos/7][i] > 0 || FighterInfo[targetXPos/7][7] == i)
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				FighterWeaponSelect[i].GetComponent<BoxCollider>().enabled = false;
			}
		}
		
		for (int i = 0; i < FighterWeaponSelectNrAvailable.Length; i++)
		{
			FighterWeaponSelectNrAvailable[i].overrideSprite = Nr[FighterWeaponInfo[targetXPos/7][i]];
		}
		MaxClassImageHolder.overrideSprite = MaxClassImage[2];
	}
	
	/// <summary>
	/// Clears the slot selection, the class selection and the stats button highlight before the
	/// side panel's content changes.
	/// </summary>
	void SlotDisable()
	{
		WeaponSelectDisable();
		FighterStatsImage.overrideSprite = null;
		for (int i = 0; i < WeaponSlotImage.Length; i++)
		{
			WeaponSlotImage[i].overrideSprite = null;
			WeaponSlotActive[i] = false;
		}
	}

	/// <summary>
	/// Rebuilds the view for the current position. It makes the panels invisible and schedules
	/// their fade-ins, resets to the stats panel, and closes the shop. Then, for the viewed
	/// fighter, it marks its color and shows either its weapon slots (when owned) or its cost panel
	/// with the buy sprite.
	/// </summary>
	void FighterViewChanged()
	{
		Color colorAlpha0 = FighterMainStatsPanel.GetComponent<Image>().color;
		colorAlpha0.a = 0;
		FighterMainStatsPanel.GetComponent<Image>().color = colorAlpha0;
		// The cost panel takes the stats panel's color with alpha 0, and CostAlphaChange fades it
		// in later.
		FighterCostPanelImageHolder.color = colorAlpha0;
		for (int i = 0; i < FighterWeaponSlotIcon.Length; i++)
		{
			FighterWeaponSlotIcon[i].GetComponent<Image>().color = colorAlpha0;
		}
		for (int i = 0; i < FighterColor.Length; i++)
		{
			FighterColor[i].GetComponent<Image>().color = colorAlpha0;
		}
		// Cancels a fade left pending by an earlier move, so quick moves restart the 2 second
		// wait.
		CancelInvoke ("AlphaChange");
		Invoke ("AlphaChange", 2f);
		SlotDisable();
		FighterStatsActive = true;
		FighterStatsImage.overrideSprite = FighterStatsButtonClicked;
		WeaponsButtonImageHolder.overrideSprite = null;
		WeaponsButtonActive = false;
		DisableWeaponsPanels();
		if (FirstTimePlaying == true)
		{
			MiddleButton.SetActive(true);
		}
		FighterSidePanel.SetActive(true);
		FighterMainWeaponsPanel.SetActive(false);
		FighterCostPanel.SetActive(false);
		MiddleButtonImageHolder.overrideSprite = null;
		
		// Fighter 0 has two slots when owned and no stats overlay sprite.
		if (targetXPos == 0)
		{
			ColorButtonDisable();
			FighterColor[FighterColorATM[0]].overrideSprite = ColorClicked[FighterColorATM[0]];
			FighterMainPanel.SetActive(true);
			FighterMainStatsPanel.GetComponent<Image>().overrideSprite = null; 
			FighterMainStatsPanel.SetActive(true);
			if (FighterBought[0] == true)
			{
				for (int j = 0; j < 2; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 2; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				
				for (int j = 0; j < 2; j++)
				{
					FighterWeaponSlotIconImage[j].overrideSprite = WeaponClassIcon[FighterInfo[0][j]];
				}
			}
			else
			{
				// Unowned fighter: slots hidden and the cost panel shows this fighter's price
				// image. The stats fade starts after 1 second and the cost fade after 3.
				FighterCostPanelImageHolder.overrideSprite = FightersCostPanelImage[0];
				FighterCostPanel.SetActive(true);
				MiddleButtonImageHolder.overrideSprite = BuyButtonMid;
				for (int j = 0; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				CancelInvoke ("AlphaChange");
				Invoke ("AlphaChange", 1f);
				Invoke ("CostAlphaChange", 3f);
			}
		}
		// Fighter 1 shows slots 0 to 3 when owned.
		if (targetXPos == 7)
		{
			ColorButtonDisable();
			FighterColor[FighterColorATM[1]].overrideSprite = ColorClicked[FighterColorATM[1]];
			FighterMainPanel.SetActive(true);
			FighterMainStatsPanel.GetComponent<Image>().overrideSprite = FighterMainStatsPanelImage[1]; 
			FighterMainStatsPanel.SetActive(true);
			if (FighterBought[1] == true)
			{
				for (int j = 0; j < 2; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 2; j < 4; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 4; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				
				for (int j = 0; j < 4; j++)
				{
					FighterWeaponSlotIconImage[j].overrideSprite = WeaponClassIcon[FighterInfo[1][j]];
				}
			}
			else
			{
				FighterCostPanelImageHolder.overrideSprite = FightersCostPanelImage[1];
				FighterCostPanel.SetActive(true);
				MiddleButtonImageHolder.overrideSprite = BuyButtonMid;
				for (int j = 0; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				CancelInvoke ("AlphaChange");
				Invoke ("AlphaChange", 1f);
				Invoke ("CostAlphaChange", 3f);
			}
		}
		
		// Fighter 2 shows slots 0 to 3 when owned.
		if (targetXPos == 14)
		{
			ColorButtonDisable();
			FighterColor[FighterColorATM[2]].overrideSprite = ColorClicked[FighterColorATM[2]];
			FighterMainPanel.SetActive(true);
			FighterMainStatsPanel.GetComponent<Image>().overrideSprite = FighterMainStatsPanelImage[2]; 
			FighterMainStatsPanel.SetActive(true);
			if (FighterBought[2] == true)
			{
				for (int j = 0; j < 2; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 2; j < 4; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 4; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				for (int j = 0; j < 4; j++)
				{
					FighterWeaponSlotIconImage[j].overrideSprite = WeaponClassIcon[FighterInfo[2][j]];
				}
			}
			else
			{
				FighterCostPanelImageHolder.overrideSprite = FightersCostPanelImage[2];
				FighterCostPanel.SetActive(true);
				MiddleButtonImageHolder.overrideSprite = BuyButtonMid;
				for (int j = 0; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				CancelInvoke ("AlphaChange");
				Invoke ("AlphaChange", 1f);
				Invoke ("CostAlphaChange", 3f);
			}
		}
		
		// Fighter 3 shows slots 0 to 5 when owned.
		if (targetXPos == 21)
		{
			ColorButtonDisable();
			FighterColor[FighterColorATM[3]].overrideSprite = ColorClicked[FighterColorATM[3]];
			FighterMainPanel.SetActive(true);
			FighterMainStatsPanel.GetComponent<Image>().overrideSprite = FighterMainStatsPanelImage[3]; 
			FighterMainStatsPanel.SetActive(true);
			if (FighterBought[3] == true)
			{
				for (int j = 0; j < 2; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 2; j < 6; j++)
				{
					WeaponSlot[j].SetActive(true);
					FighterWeaponSlotIcon[j].SetActive(true);
				}
				for (int j = 6; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				for (int j = 0; j < 6; j++)
				{
					FighterWeaponSlotIconImage[j].overrideSprite = WeaponClassIcon[FighterInfo[3][j]];
				}
			}
			else
			{
				FighterCostPanelImageHolder.overrideSprite = FightersCostPanelImage[3];
				FighterCostPanel.SetActive(true);
				MiddleButtonImageHolder.overrideSprite = BuyButtonMid;
				for (int j = 0; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				CancelInvoke ("AlphaChange");
				Invoke ("AlphaChange", 1f);
				Invoke ("CostAlphaChange", 3f);
			}
		}
		
		// Fighter 4 shows all eight slots when owned. This is also the path when FirstTimePlaying
		// is false, where the slots and icons set in Start are left as they are.
		if (targetXPos == 28)
		{
			ColorButtonDisable();
			FighterColor[FighterColorATM[4]].overrideSprite = ColorClicked[FighterColorATM[4]];
			FighterMainPanel.SetActive(true);
			FighterMainStatsPanel.GetComponent<Image>().overrideSprite = FighterMainStatsPanelImage[4]; 
			FighterMainStatsPanel.SetActive(true);
			if (FighterBought[4] == true || FirstTimePlaying == false)
			{
				if (FirstTimePlaying == true)
				{
					for (int j = 0; j < 8; j++)
					{
						WeaponSlot[j].SetActive(true);
						FighterWeaponSlotIcon[j].SetActive(true);
					}
					for (int j = 0; j < 8; j++)
					{
						FighterWeaponSlotIconImage[j].overrideSprite = WeaponClassIcon[FighterInfo[4][j]];
					}
				}
			}
			else
			{
				FighterCostPanelImageHolder.overrideSprite = FightersCostPanelImage[4];
				FighterCostPanel.SetActive(true);
				MiddleButtonImageHolder.overrideSprite = BuyButtonMid;
				for (int j = 0; j < WeaponSlot.Length; j++)
				{
					WeaponSlot[j].SetActive(false);
					FighterWeaponSlotIcon[j].SetActive(false);
				}
				CancelInvoke ("AlphaChange");
				Invoke ("AlphaChange", 1f);
				Invoke ("CostAlphaChange", 3f);
			}
		}
		
		// The use highlight appears only for the fighter stored as selected.
		UseActive = false;
		
		if (targetXPos/7 == CryptoPlayerPrefs.GetInt ("FighterSelected") && CryptoPlayerPrefsX.GetBool ("FighterSelected1") == true)
		{
			UseActive = true;
			MiddleButtonImageHolder.overrideSprite = UseButtonClicked;
		}
	}

	/// <summary>
	/// Starts the stats fade in FixedUpdate. FighterViewChanged schedules it.
	/// </summary>
	void AlphaChange()
	{
		FighterMainPanelAlphaChange = true;
	}

	/// <summary>
	/// Starts the cost panel fade in FixedUpdate. FighterViewChanged schedules it for unowned
	/// fighters.
	/// </summary>
	void CostAlphaChange()
	{
		FighterCostPanelAlphaChange = true;
	}

	/// <summary>
	/// Stores Money and draws it from the right. For example, 7000 becomes the string "7000", so
	/// MoneyNr 0 to 3 get the digits 0, 0, 0 and 7, and MoneyNrObject 4 to 6 are hidden. Amounts
	/// above 9999999 are shown as 9999999.
	/// </summary>
	void MoneyNumber()
	{
		CryptoPlayerPrefs.SetInt ("Money", Money);
		int moneycalc = Money;
		if (moneycalc > 9999999)
		{
			moneycalc = 9999999;
		}
		for (int i = 0; i < moneycalc.ToString().Length; i++)
		{
			MoneyNrObject[i].SetActive(true);
		}
		for (int i = 0; i < moneycalc.ToString().Length; i++)
		{
			MoneyNr[i].overrideSprite = Nr[int.Parse(moneycalc.ToString()[moneycalc.ToString().Length-i-1].ToString())]; 
		}
		for (int i = moneycalc.ToString().Length; i < 7; i++)
		{
			MoneyNrObject[i].SetActive(false);
		}
	}

	/// <summary>
	/// Stores the five slot rows, the five free-count rows and the color array, then the Done flags
	/// that make Start read them back.
	/// </summary>
	void SaveFighterInfo()
	{
		for (int i = 0; i < 5; i++)
		{
			CryptoPlayerPrefsX.SetIntArray("FighterWeaponInfo" + i.ToString(), FighterWeaponInfo[i]);
		}
		for (int i = 0; i < 5; i++)
		{
			CryptoPlayerPrefsX.SetIntArray("FighterInfo" + i.ToString(), FighterInfo[i]);
		}
		CryptoPlayerPrefsX.SetIntArray("FighterColorATM", FighterColorATM);
		CryptoPlayerPrefsX.SetBool("FighterInfoDone", true);
		CryptoPlayerPrefsX.SetBool("FighterWeaponInfoDone", true);
		CryptoPlayerPrefsX.SetBool("FighterColorATMDone", true);
	}
	
	/// <summary>
	/// Runs every 0.5 seconds during the tutorial. In the highlight phase it lights the current
	/// step's button and manages the step's clip; the next call clears the highlight unless the
	/// pointer is on a button.
	/// </summary>
	void ButtonSign()
	{
		if (ButtonSignBool == false)
		{	
				if (SecondTimeStep == 0)
				{
					MiddleButton.GetComponent<Image>().overrideSprite = BuyButtonMidClicked;

					// A clip may start when the sound box is silent or the step just changed. If
					// SpeechDelay is not yet set, Delay is scheduled 3 seconds ahead, and the next
					// highlight phase after that plays the clip, so a finished clip repeats after
					// roughly 3 to 4 seconds.
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}

						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[0];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				// Steps 0 to 7 play the TutorialSound clip with the same index; step 9 plays clip
				// 8 and step 10 plays clip 9.
				if (SecondTimeStep == 1)
				{
					WeaponsButtonImageHolder.overrideSprite = WeaponsButtonClicked;
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[1];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 2)
				{
					RFGPanelButtonImageHolder.overrideSprite = RFGPanelButtonClicked;
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[2];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 3)
				{
					WeaponClassBuyButtonImageHolder[0].overrideSprite = BuyButtonClicked;
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[3];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 4)
				{
					WeaponsButtonImageHolder.overrideSprite = WeaponsButtonClicked;
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[4];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 5)
				{
					WeaponSlotImage[0].overrideSprite = WeaponSlotClicked[0];
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[5];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 6)
				{
					FighterWeaponSelectImageHolder[0].overrideSprite = FighterWeaponSelectClicked[0];
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[6];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 7)
				{
					WeaponSlotImage[1].overrideSprite = WeaponSlotClicked[1];
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[7];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				// Step 8 only blinks the class 0 choice and starts no clip.
				if (SecondTimeStep == 8)
				{
					FighterWeaponSelectImageHolder[0].overrideSprite = FighterWeaponSelectClicked[0];
				}
				if (SecondTimeStep == 9)
				{
					MiddleButton.GetComponent<Image>().overrideSprite = UseButtonClicked;
					
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[8];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				if (SecondTimeStep == 10)
				{
					PlayButton.GetComponent<Image>().overrideSprite = PlayButtonClicked;
					if (SoundBox.isPlaying == false || stepChange == true)
					{
						if (SpeechDelay == false && IsInvoking("Delay") == false)
						{
							Invoke ("Delay", 3);
						}
						
						if (SpeechDelay == true)
						{
							SoundBox.clip = TutorialSound[9];
							SoundBox.Play();
							stepChange = false;
							SpeechDelay = false;
						}
					}
				}
				// The next call takes the clear phase.
				ButtonSignBool = true;
		}
		else
		{
			// Clear phase. Each clear is skipped while gazedAt is true, so the hover sprite set by
			// a PointerEnter stays.
			if (SecondTimeStep == 0 && gazedAt == false)
			{
				MiddleButton.GetComponent<Image>().overrideSprite = BuyButtonMid;
			}
			if (SecondTimeStep == 1 && gazedAt == false)
			{
				WeaponsButtonImageHolder.overrideSprite = null;
			}
			if (SecondTimeStep == 2 && gazedAt == false)
			{
				RFGPanelButtonImageHolder.overrideSprite = null;
			}
			if (SecondTimeStep == 3 && gazedAt == false)
			{
				WeaponClassBuyButtonImageHolder[0].overrideSprite = null;
			}
			if (SecondTimeStep == 4 && gazedAt == false)
			{
				WeaponsButtonImageHolder.overrideSprite = null;
			}
			if (SecondTimeStep == 5 && gazedAt == false)
			{
				WeaponSlotImage[0].overrideSprite = null;
			}
			if (SecondTimeStep == 6 && gazedAt == false)
			{
				FighterWeaponSelectImageHolder[0].overrideSprite = null;
			}
			if (SecondTimeStep == 7 && gazedAt == false)
			{
				WeaponSlotImage[1].overrideSprite = null;
			}
			if (SecondTimeStep == 8 && gazedAt == false)
			{
				FighterWeaponSelectImageHolder[0].overrideSprite = null;
			}
			if (SecondTimeStep == 9 && gazedAt == false)
			{
				MiddleButton.GetComponent<Image>().overrideSprite = null;
			}
			if (SecondTimeStep == 10 && gazedAt == false)
			{
				PlayButton.GetComponent<Image>().overrideSprite = null;
			}
			ButtonSignBool = false;
		}
	}

	/// <summary>
	/// Allows ButtonSign to start the current step's clip again.
	/// </summary>
	void Delay()
	{
		SpeechDelay = true;
	}
	
	/// <summary>
	/// Sound helpers, each playing one click source. Source 2 is used by the arrows, 5 by
	/// successful buys, 6 by refused buys, 3 and 4 by fitting and removing weapons, 7 by painting,
	/// and 1 by closing the shop and the menu.
	/// </summary>
	void SoundClickTone()
	{
		SoundClick.Play ();
	}
	
	void SoundClickTone1()
	{
		SoundClick1.Play ();
	}
	
	void SoundClickTone2()
	{
		SoundClick2.Play ();
	}
	
	void SoundClickTone3()
	{
		SoundClick3.Play ();
	}
	
	void SoundClickTone4()
	{
		SoundClick4.Play ();
	}
	
	void SoundClickTone5()
	{
		SoundClick5.Play ();
	}
	
	void SoundClickTone6()
	{
		SoundClick6.Play ();
	}
	
	void SoundClickTone7()
	{
		SoundClick7.Play ();
	}
}
