/*
 * Drives a gaze-controlled mission-briefing screen. On load it reads saved progress, unlocks
 * mission buttons, and may open a briefing, the history sequence or the victory screen by itself;
 * after that, each button the player looks at plays its own briefing. A briefing picks an entry of
 * MissionText and a matching voice clip, then StartText types the text letter by letter through
 * the TypeText coroutine while the clip plays. Update watches the shared flags Typing,
 * ContinueTextBool and UpdateContinueTexting, and once typing and the clip have both finished it
 * schedules the next entry, so one briefing can span several messages. Every button works the same
 * way: pointer enter schedules its click after GazeTimer seconds, pointer exit cancels it, and
 * Next or Back finally loads another scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Globalization;

public class MissionControlScript : MonoBehaviour {

    /// <summary>
    /// Index into MissionText of the entry StartText types. TypeText raises it by one when a
    /// briefing continues into its next entry.
    /// </summary>
    int MessageNr;
	/// <summary>
	/// Filled in Start with 26 slots. Entries 19 to 22 form the history sequence and 25 is the
	/// victory text; the rest belong to the mission briefings.
	/// </summary>
	string[] MissionText;
	/// <summary>
	/// Seconds waited after each typed letter, on top of one frame. At 0.02 a 250-letter entry
	/// takes at least 5 seconds to type.
	/// </summary>
	public float letterPause = 0.02f;

    public GameObject Light1;
    public GameObject Light2;
    public GameObject NextButton;
    public GameObject BackButton;
    public GameObject FinalStrikeButton;
    /// <summary>
    /// Indices used here: 0 is the Back hover sprite and 1 the Final Strike hover sprite. 2 and 4
    /// are Next hover sprites, and 3 is the highlighted resting Next sprite set when the history or
    /// pushed-back message starts.
    /// </summary>
    public Sprite[] MainButtonsImagesClicked;
    public Sprite[] EnemyImages;
    public Sprite[] MissionButtonClicked;
    public Sprite[] PlanetsImage;
    /// <summary>
    /// Three slots, indices 0 to 2, showing the enemy types of the chosen mission. Handlers blank
    /// an unused slot by clearing its sprite and tinting it black, and MissionErase tints every
    /// slot white again.
    /// </summary>
    public GameObject[] Screen3ImageSlots;
    public GameObject Screen1Text;
    public GameObject Screen2Text;
    /// <summary>
    /// Only ScreenPanel[0] is used. Each briefing replaces its override sprite with a planet
    /// picture, or with EnemyImages[5] for the final strike.
    /// </summary>
    public GameObject[] ScreenPanel;
    /// <summary>
    /// Paired with MissionPanel by index. MissionErase and TextErase walk MissionPanel's length and
    /// index this array with it, so it needs at least as many entries.
    /// </summary>
    public GameObject[] TextPanel;
    public GameObject[] MissionPanel;
    /// <summary>
    /// The three planet arrays are walked with EarthMissionButtons.Length, so the Mars and Jupiter
    /// arrays need at least that many entries. Indices 0 to 4 belong to handlers 1 to 5 of each
    /// planet.
    /// </summary>
    public GameObject[] EarthMissionButtons;
    public GameObject[] MarsMissionButtons;
    public GameObject[] JupiterMissionButtons;
    /// <summary>
    /// Indexed by unlock order. Button i is enabled when i is not greater than MissionsAvailable;
    /// for example, a count of 2 opens buttons 0, 1 and 2 and disables the rest.
    /// </summary>
    public GameObject[] AllMissionsButtons;
    public GameObject Screen2Title;

    bool gazedAt;
    /// <summary>
    /// Read from PlayerPrefs in Start. It is the delay, in seconds, between a pointer entering a
    /// button and that button's click handler running.
    /// </summary>
    public float GazeTimer;

    /// <summary>
    /// Set by TextErase only while a message is typing. TypeText checks it after each letter, stops
    /// without advancing, and clears it again.
    /// </summary>
    bool CancelTyping = false;
    /// <summary>
    /// True from StartText until TypeText finishes or is cancelled. Update will not start the next
    /// entry while it is set.
    /// </summary>
    bool Typing = false;
	/// <summary>
	/// When true as an entry finishes, TypeText advances MessageNr and AllMissionSoundNr so that
	/// Update types the following entry.
	/// </summary>
	public bool ContinueTextBool;
    public GameObject LeftCanvas;
    public GameObject RightCanvas;

    /// <summary>
    /// Copy of the saved FirstTime flag. False means the history sequence runs on this load, and
    /// the Next button uses its hangar-bound sprites.
    /// </summary>
    bool FirstTimePlaying;
    /// <summary>
    /// Counts finished history entries. At 4 the chain stops, after entries 19, 20, 21 and 22 have
    /// been typed.
    /// </summary>
    int FirstTimePlayingRepeater;

    public AudioSource SoundBox;
    public AudioClip[] AllMissionSound;
    /// <summary>
    /// Index into AllMissionSound for the voice clip started with each entry. For story entries 1
    /// to 18 it equals MessageNr plus 5; for example, entry 7 uses clip 12.
    /// </summary>
    int AllMissionSoundNr;

    /// <summary>
    /// Saved unlock count. Start may raise it by one when a required fighter has been bought, and
    /// it writes the new value back at once.
    /// </summary>
    int MissionsAvailable;

    string message;
    Text textComp;
    /// <summary>
    /// Set by TypeText when a continuing entry finishes and cleared by Update once it schedules the
    /// next one. This way each finished entry schedules at most one follow-up.
    /// </summary>
    bool UpdateContinueTexting;

    /// <summary>
    /// When true, Next loads BriefingRoomScene instead of HangerScene and uses the plain hover
    /// sprites. Only the pushed-back message and victory paths in Start set it.
    /// </summary>
    bool notHanger;
    public AudioSource SoundClick;
    public AudioSource SoundClick1;
    public AudioSource SoundClick2;
    public AudioSource AmbientSound;

    /// <summary>
    /// Seven stat fields filled on the victory screen: money, play time, then shuttle, fighter,
    /// light cruiser, heavy cruiser and battleship counts.
    /// </summary>
    public Text[] VictoryText;
    public GameObject[] VictoryPanel;
    /// <summary>
    /// The history sequence uses indices 0 to 7 in pairs, one pair per entry; the victory screen
    /// uses index 8.
    /// </summary>
    public Sprite[] SideImages;

    /// <summary>
    /// Indices into SideImages for the two side panels during the history sequence. They start at 0
    /// and 1 and step by 2 per entry, reaching 6 and 7 for the fourth.
    /// </summary>
    int ImageSelect1;
    int ImageSelect2;
    /// <summary>
    /// Silences the click tone when Start opens a briefing by itself. Only BackButtonClick resets
    /// it to false, so it stays set until Back is used.
    /// </summary>
    bool NoClickSound;

 

    /// <summary>
    /// Restores audio and gaze settings, builds the texts and applies unlocks, then runs a chain of
    /// one-shot progress checks against saved flags. Several checks can fire in one run. Each later
    /// briefing replaces the earlier one, because StartText stops the running coroutine, so the
    /// last matching check decides what stays on screen.
    /// </summary>
    void Start()
    {
        NoClickSound = false;
        // Resumes ambient sound where it was stored. BackButtonClick1 saves this position, and
        // NextButtonClick1 resets it to 0 before the hangar.
        AmbientSound.time = PlayerPrefs.GetFloat("AmbientTime");
        AmbientSound.volume = PlayerPrefs.GetFloat("AmbientVol");
        // All three victory panels start hidden; the history and victory paths show only the ones
        // they use.
        VictoryPanel[0].SetActive(false);
        VictoryPanel[1].SetActive(false);
        VictoryPanel[2].SetActive(false);
        // Local formatter for the victory stats: en-US grouping with zero decimals. For example,
        // 1234567 formatted with "N" becomes 1,234,567.
        NumberFormatInfo nfi = new CultureInfo("en-US", false).NumberFormat;
        nfi.NumberDecimalDigits = 0;
        notHanger = false;
        UpdateContinueTexting = false;
        MissionsAvailable = CryptoPlayerPrefs.GetInt("MissionsAvailable");

        // A FirstTime value of false triggers the history sequence below. The flag itself is never
        // written here.
        FirstTimePlaying = CryptoPlayerPrefsX.GetBool("FirstTime");
        CancelTyping = false;
        ContinueTextBool = false;
        GazeTimer = PlayerPrefs.GetFloat("GazeTimer");

        // Indexed by MessageNr. The entries below are not assigned in slot order, but a continuing
        // briefing always reads the next slot, so 23 is followed by 24 and 17 by 18.
        MissionText = new string[26];

        MissionText[23] = "With heavy casualties, the battle for Jupiter was a draw. It was the first time our enemies realized we will not give up without a fight. Though we were able to save your life you had still shown far less than was expected of you. For that reason you'll no longer be trusted with our best spaceships. You'll have to earn that trust once more. During your recovery the tides of war again shifted into our enemies favor. The battle for Mars was lost, and aliens are now at our doorstep. ";
        MissionText[24] = "We will grant you 7000 Credits which should be enough for you to buy yourself an F-201 and arm it with some rapid fire guns.\n A small squadron of enemy shuttles was seen heading towards the Moon. We have our forward base stationed there and its location is and should remain top secret. \n Your objective is to destroy the shuttles before they find out the location of the base.";
        MissionText[1] = "Congratulations! Our base remains a secret. However, that will not stop our enemies from attacking. We've spotted a squadron of alien fighters heading towards the Moon. They appear to be their first line of attack. \n Destroy them.";
        MissionText[2] = "Great job. The first line was annihilated. But it is not over yet. Our long range radars have spotted a light cruiser, guarded by fighters, and they're heading this way. They are equipped with a shield which Class one rapid fire guns cannot penetrate. \n Consider investing into a shield piercing weapons, before going into this fight.";
        MissionText[3] = "Well done. The light cruiser was destroyed. Your efforts to block aliens from destroying the Moon base enabled us to make an advance from Earth. We've pushed the aliens back to Mars. The enemies there are far better equipped, that is why, for your safety, you're not able to continue fighting on Mars, until you purchase an F-202. Earn more credits by fighting the enemies remaining here in free roam, or repeat a mission or two.";
        MissionText[4] = "You're now in possession of an F-202. You can equip it with 2, class II weapons, which you'll need here as soon as possible. For now you should be able to take on some Light Cruisers protected by fighters. They have better weapons, so be careful and good luck.";
        MissionText[5] = "Congratulations. Your efforts are not going unnoticed. You're starting to earn the admirals trust back. But before you can get that, here is your next mission: We've spotted a group of shuttles heading towards Mars. The problem is, they're not flying in attack formation, and it doesn't seem like they are equipped with any weapons. Our best guess is that they're on a suicide mission. They're heading directly to our forward base on Mars.";
        MissionText[6] = "We might be able to withstand a hit or two, but certainly not much more than that. We're sending you to stop the shuttles before they reach the base. The shuttles are small and without a shield therefore rapid fire guns might be the weapon of choice.\n Take them down before they take us out.";
        MissionText[7] = "You've destroyed enough shuttles to save the base. Great job. The next enemies are heading this way. Though they are not without weapons. We have spotted a squadron with heavy cruiser. Rapid fire guns will not suffice in this engage.\nDo your job and destroy them.";
        MissionText[8] = "The heavy cruiser was destroyed and the bulk of the alien spaceships retreated to Jupiter. I guess you remember that battlefield and how strong the enemies are there. That is why we will not allow you to fight there until you get an F-203. You can destroy the remnants of enemy forces near Mars or Earth, so you'll be able to afford a better spaceship.";
        MissionText[9] = "Now you have an F-203. You can still only equip it with class II weapons. However, the fighter is much stronger and can take much more beating than the previous one. You'll need that strength on your next mission where you will be facing fighters, light and heavy cruisers. Destroy them.";
        MissionText[10] = "Job well done. It looks like you can accomplish any mission we give you. Next one won’t be that different than the previous one. Destroy everything that enemies send your way.";
        MissionText[11] = "Another successful mission. Next one might not be that easy. We've spotted a battleship heading towards our base. You're not strong enough to take it down, and you don’t have to. Destroy the escorts protecting it and we'll than destroy the battleship using a Quark rocket, so that it will not be intercepted by a fighter.";
        MissionText[12] = "We are beginning to sense that the aliens are retreating. The bulk of their fleet including the mothership are no longer visible on our radar. They might be hiding them or they're retreating from our solar system. An injured animal is the most dangerous therefore we are only sending F-301 and better to fight them. Until you can afford one, you can fight around Jupiter, Mars or Earth to earn more credits.";
        MissionText[13] = "With your new fighter you can join the cleanup crew around the solar system. Even though we've broken their defenses there are still strong squadrons spread all around our solar system. We've just spotted another battleship near Jupiter and it's got company. Only a class III shield piercing weapons can damage it, but you probably cannot afford that just yet, therefore we'll destroy it with a quark missile after you take out the squadron protecting it.\n Good luck.";
        MissionText[14] = "Jupiter is now safe. However another battleship sneaked past our sensors and is now near Mars. Destroy it or destroy the squadron protecting it and we'll do the rest.";
        MissionText[15] = "You did great. But an even larger threat has emerged. A couple of battleships have been spotted near Earth. It looks like they're some sort of final effort to destroy us. This time they're accompanied only by shuttles. They're armed though and in great numbers. Protect the Earth once more and earn yourself a position between the Aces again.";
		MissionText[16] = "Congratulations, you did it. All major threats in our solar system are annihilated. Admiral gave me permission to promote you back to your former rank. Congratulations Captain. You can now roam our solar system and destroy renegade enemies. However I should tell you that we've spotted an anomaly near Pluto. Scientists believe, that it's some sort of gateway. We'll try to get some more information about the anomaly, and when you get the F-302, you can join our unit.";
        MissionText[17] = "You're now back in the seat of our best starship fighter. I hope you have the best weapons equipped, because I can now tell you what the anomaly is. As you might have thought it was a gateway the aliens used to reach us. They are trying to close it, but it takes time. After some serious considerations, weather we should wait for the portal to close or try to go through and destroy the aliens once and for all, we decided the latter was the better choice.";
        MissionText[18] = "Since you've proven to be the best pilot we have, we want you to be the one to finish them off. We've sent some satellites through and from what we gathered it leads to their home system. There are no planets, only their mothership. You'll be equipped with quark missiles to deal with the four shield generators protecting it. After that one more quark missile should be enough to destroy it.\nThere will be many alien spaceships on the way. Good luck to you.";
        
		MissionText[19] = "The year is 2134. By now, Earth is not the only planet humans inhabit. It was 1969 when we reached the Moon, but it took us another 100 years for its colonization to begin.\nMany human lives were lost, before we actually started looking beyond our planet. The third world war ended in 2058 with the use of Quark bombs, which reduced the population of Earth from 15 to 1.5 billion. There was no real victor and the World was in ruins. However, the years that followed brought people together and we all prospered.";
		MissionText[20] = "In the 5 years the world war lasted technological achievements made by both sides were astonishing and after sharing these findings the sky was the limit. Was it though… 10 years later we colonized the Moon and the search for new resources drove us even further. In 40 years that followed; Mars, Venus, the Moons of Jupiter, Neptune...nothing was out of our reach.";
		MissionText[21] = "In the peak of our rebirth we were trying to find out who else was out there. The answer to that question hit us harder than we could have ever imagined. We don’t know whether the Quark bomb explosion was the reason we were discovered or was it the spreading across our solar system. But what we do know is that they came without a warning, using superior technology, and without any intentions of peace.";
		MissionText[22] = "By the time we could react they had already destroyed all of our outposts and colonies from Pluto to Saturn. \nIt is Jupiter, where we will meet them in force. We have gathered our best pilots to stop their advance and you'll be equipped with the best fighter and weapons we have. \nNow go, and make us proud.";
        
		MissionText[25] = "The aliens are destroyed and don’t pose a threat for human race anymore. The data gathered from the artificial gateway the aliens created gave us new understanding of intersolar and even intergalactic travelling.\nAnd now, not the sky, even the galaxy isn’t the limit.";

        // Cached once. StartText clears this component and TypeText appends every typed letter to
        // it.
        textComp = Screen2Text.GetComponent<Text>();

       // Applies the unlock rule to the list buttons. TextErase repeats the same loop when
       // returning to the mission list.
       for (int i = 0; i < AllMissionsButtons.Length; i++)
        {
            if (i <= MissionsAvailable)
            {
                AllMissionsButtons[i].GetComponent<Button>().interactable = true;
                AllMissionsButtons[i].GetComponent<Image>().raycastTarget = true;
            }
            if (i > MissionsAvailable)
            {
                AllMissionsButtons[i].GetComponent<Button>().interactable = false;
                AllMissionsButtons[i].GetComponent<Image>().raycastTarget = false;
            }
        
        
        }


        // History sequence: entries 19 to 22 are typed back to back with clips 0 to 3, and the
        // side images change with each entry.
        if (FirstTimePlaying == false)
        {
            ImageSelect1 = 0;
            ImageSelect2 = 1;

            // Switches to the text layout before StartText, so the typed text is visible from the
            // first letter.
            MissionErase();
            VictoryPanel[1].GetComponent<Image>().sprite = SideImages[ImageSelect1];
            VictoryPanel[2].GetComponent<Image>().sprite = SideImages[ImageSelect2];
            VictoryPanel[1].SetActive(true);
            VictoryPanel[2].SetActive(true);
            MessageNr = 19;
            StartText();
            // Set after StartText. The coroutine has already yielded after its first letter and
            // reads this flag only when entry 19 ends, so the chain still starts.
            ContinueTextBool = true;
            // Next gets its highlighted resting sprite, and NextButtonPointerExit restores index 3
            // in this mode instead of clearing it.
            NextButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[3];
            // Back and Final Strike are hidden for the whole sequence; only ReturnToNormal shows
            // them again.
            FinalStrikeButton.SetActive(false);
            BackButton.SetActive(false);
            Screen2Title.GetComponent<Text>().text = "HISTORY  LESSON";
            AllMissionSoundNr = 0;

            // Stores 0, which differs from the values 1 to 16 that the mission handlers write.
            CryptoPlayerPrefs.SetInt("MissionSelected", 0);
           
        }

        // Purchased-fighter flags. Indices 1 to 4 gate the Mars, Jupiter, Jupiter clean-up and
        // final-strike steps below.
        bool[] fighters;
        fighters = CryptoPlayerPrefsX.GetBoolArray("FighterBought");

		// Each missionN flag is set before its briefing plays, so the automatic briefing appears
		// only on the first load at that unlock count. Mission 1 also requires FirstTime to be
		// true, meaning the history sequence has already played.
		if (MissionsAvailable == 0 && CryptoPlayerPrefsX.GetBool("mission1") == false && FirstTimePlaying == true){
			CryptoPlayerPrefsX.SetBool ("mission1", true);
            NoClickSound = true;
			EarthMission1ButtonClick();
		}
        if (MissionsAvailable == 1 && CryptoPlayerPrefsX.GetBool("mission2") == false){
            CryptoPlayerPrefsX.SetBool ("mission2", true);
            NoClickSound = true;
			EarthMission2ButtonClick();
		}
		if (MissionsAvailable == 2 && CryptoPlayerPrefsX.GetBool("mission3") == false){
			CryptoPlayerPrefsX.SetBool ("mission3", true);
            NoClickSound = true;
			EarthMission3ButtonClick();
		}
			// Two-stage step. The first load at count 3 shows the Earth free-roam briefing. Once
			// fighters[1] is owned, the next check raises the count to 4 and opens Mars level 1.
			// If the fighter is already owned, both stages run in this one call and the Mars
			// briefing is left on screen.
			bool mission4First;
		mission4First = CryptoPlayerPrefsX.GetBool ("mission4First");
		bool mission4Second;
		mission4Second = CryptoPlayerPrefsX.GetBool ("mission4Second");
		if (MissionsAvailable == 3 && mission4First == false) 
        {
			CryptoPlayerPrefsX.SetBool ("mission4First", true);
			// Also updated locally so the second stage can run in this same call.
			mission4First = true;
            NoClickSound = true;
            EarthMission4ButtonClick();
		}
		if (mission4First == true && fighters [1] == true && mission4Second == false) 
        {
			CryptoPlayerPrefsX.SetBool ("mission4Second", true);
			// Saved at once, so the raised count survives even if the player leaves without
			// pressing Next.
			MissionsAvailable += 1;
			CryptoPlayerPrefs.SetInt ("MissionsAvailable", MissionsAvailable);
            NoClickSound = true;
            MarsMission1ButtonClick();
		}
		if (MissionsAvailable == 5 && CryptoPlayerPrefsX.GetBool("mission6") == false){
			CryptoPlayerPrefsX.SetBool ("mission6", true);
            NoClickSound = true;
            MarsMission2ButtonClick();
		}
		if (MissionsAvailable == 6 && CryptoPlayerPrefsX.GetBool("mission7") == false){
			CryptoPlayerPrefsX.SetBool ("mission7", true);
            NoClickSound = true;
			MarsMission3ButtonClick();
		}
		// Same pattern as mission 4 for count 7. Here the free-roam briefing is skipped when
		// fighters[2] is already owned, and the flow goes straight to Jupiter level 1 at count 8.
		bool mission8First;
		mission8First = CryptoPlayerPrefsX.GetBool ("mission8First");
		bool mission8Second;
		mission8Second = CryptoPlayerPrefsX.GetBool ("mission8Second");
		if (MissionsAvailable == 7 && mission8First == false) 
        {
			CryptoPlayerPrefsX.SetBool ("mission8First", true);
			mission8First = true;
            if (fighters[2] == false)
            {
                NoClickSound = true;
				MarsMission4ButtonClick();
			}
		}
		if (mission8First == true && fighters [2] == true && mission8Second == false) 
        {
			CryptoPlayerPrefsX.SetBool ("mission8Second", true);
			MissionsAvailable += 1;
			CryptoPlayerPrefs.SetInt ("MissionsAvailable", MissionsAvailable);
            NoClickSound = true;
            JupiterMission1ButtonClick ();
		}
		if (MissionsAvailable == 9 && CryptoPlayerPrefsX.GetBool("mission10") == false){
			CryptoPlayerPrefsX.SetBool ("mission10", true);
            NoClickSound = true;
            JupiterMission2ButtonClick ();
		}
		if (MissionsAvailable == 10 && CryptoPlayerPrefsX.GetBool("mission11") == false){
			CryptoPlayerPrefsX.SetBool ("mission11", true);
            NoClickSound = true;
            JupiterMission3ButtonClick ();
		}
		// Same pattern for count 11 with fighters[3]. It ends at count 12 with the Jupiter
		// clean-up briefing.
		bool mission12First;
		mission12First = CryptoPlayerPrefsX.GetBool ("mission12First");
		bool mission12Second;
		mission12Second = CryptoPlayerPrefsX.GetBool ("mission12Second");
		if (MissionsAvailable == 11 && mission12First == false) 
        {
			CryptoPlayerPrefsX.SetBool ("mission12First", true);
			mission12First = true;
            if (fighters[3] == false)
            {
                NoClickSound = true;
                JupiterMission4ButtonClick ();
			};
		}
		if (mission12First == true && fighters [3] == true && mission12Second == false) 
        {
			CryptoPlayerPrefsX.SetBool ("mission12Second", true);
			MissionsAvailable += 1;
			CryptoPlayerPrefs.SetInt ("MissionsAvailable", MissionsAvailable);
            NoClickSound = true;
            JupiterMission5ButtonClick ();
		}
        // Counts 13 and 14 each open their clean-up briefing once, on Mars and Earth respectively.
        bool mission13First;
        mission13First = CryptoPlayerPrefsX.GetBool("mission13First");
        if(MissionsAvailable == 13 && mission13First == false){
            CryptoPlayerPrefsX.SetBool("mission13First", true);
            NoClickSound = true;
            MarsMission5ButtonClick();
        }
        bool mission14First;
        mission14First = CryptoPlayerPrefsX.GetBool("mission14First");
        if(MissionsAvailable == 14 && mission14First == false){
            CryptoPlayerPrefsX.SetBool("mission14First", true);
            NoClickSound = true;
            EarthMission5ButtonClick();
        }
        // FinalMissionMessage stops the final-strike briefing from opening in the same load that
        // shows the pushed-back message.
        bool mission15First, mission15Second, FinalMissionMessage;
        mission15First = CryptoPlayerPrefsX.GetBool ("mission15First");
        mission15Second = CryptoPlayerPrefsX.GetBool("mission15Second");
        FinalMissionMessage = false;
        // First load after CanPlayFinal is set: shows entry 16 with clip 21, hides both side
        // canvases, and routes Next to BriefingRoomScene.
        if(CryptoPlayerPrefsX.GetBool("CanPlayFinal") == true && mission15Second == false)
        {
            notHanger = true;
            CryptoPlayerPrefsX.SetBool("mission15Second", true);
            MissionErase();
            LeftCanvas.SetActive(false);
            RightCanvas.SetActive(false);
            MessageNr = 16;
            AllMissionSoundNr = 21;
            StartText();
            NextButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[3];
            FinalStrikeButton.SetActive(false);
            BackButton.SetActive(false);
            Screen2Title.GetComponent<Text>().text = "ENEMY PUSHED BACK";
            FinalMissionMessage = true;
        }
        // On a later load, with count 14, fighters[4] owned and the pushed-back message already
        // shown, the count becomes 15 and the final-strike briefing opens.
        if (MissionsAvailable == 14 && fighters[4] == true && mission15First == false
            && CryptoPlayerPrefsX.GetBool("CanPlayFinal") == true && FinalMissionMessage == false)
        {
            CryptoPlayerPrefsX.SetBool ("mission15First", true);
            MissionsAvailable += 1;
            CryptoPlayerPrefs.SetInt("MissionsAvailable", MissionsAvailable);
            NoClickSound = true;
            FinalStrikeButtonClick();
        }
        // GameWon takes over from whatever opened above. It shows victory entry 25 with clip 24,
        // the SideImages[8] panel and the saved totals. Next clears GameWon again.
        if (CryptoPlayerPrefsX.GetBool("GameWon") == true)
        {
            MissionErase();
            VictoryPanel[0].GetComponent<Image>().sprite = SideImages[8];
            VictoryPanel[0].SetActive(true);
            VictoryPanel[1].SetActive(true);
            MessageNr = 25;
            AllMissionSoundNr = 24;
            StartText();
            FinalStrikeButton.SetActive(false);
            BackButton.SetActive(false);
            Screen2Title.GetComponent<Text>().text = "VICTORY";
            notHanger = true;
            VictoryText[0].text = CryptoPlayerPrefs.GetInt("TotalMoneyEarned").ToString("N", nfi);
            // TimePlaying is stored in seconds. Hours come from TotalHours, so they can exceed 23;
            // for example, 90061 seconds becomes 25:01:01.
            System.TimeSpan InGameTime = System.TimeSpan.FromSeconds(CryptoPlayerPrefs.GetInt("TimePlaying"));
            VictoryText[1].text = string.Format("{0:D2}:{1:D2}:{2:D2}", (int)InGameTime.TotalHours, InGameTime.Minutes, InGameTime.Seconds);
            VictoryText[2].text = CryptoPlayerPrefs.GetInt("AllShuttleDestroyed").ToString("N", nfi);
            VictoryText[3].text = CryptoPlayerPrefs.GetInt("AllFighterDestroyed").ToString("N", nfi);
            VictoryText[4].text = CryptoPlayerPrefs.GetInt("AllLCruiserDestroyed").ToString("N", nfi);
            VictoryText[5].text = CryptoPlayerPrefs.GetInt("AllHCruiserDestroyed").ToString("N", nfi);
            VictoryText[6].text = CryptoPlayerPrefs.GetInt("AllBattleshipDestroyed").ToString("N", nfi);
        }
	}

	/// <summary>
	/// Switches from the mission list to the text layout. It hides each MissionPanel and shows its
	/// TextPanel, untints the enemy slots, clears all mission hover sprites and enables Next. Every
	/// briefing path calls it before StartText, and TextErase does the reverse.
	/// </summary>
	void MissionErase(){
		for (int i = 0;i < Screen3ImageSlots.Length; i++){
			Screen3ImageSlots[i].GetComponent<Image> ().color = Color.white;
		}
		for(int i = 0; i < MissionPanel.Length; i++)
		{
			MissionPanel[i].SetActive(false);
			TextPanel[i].SetActive(true);
		}

		for(int i = 0; i < EarthMissionButtons.Length; i++)
		{
			EarthMissionButtons[i].GetComponent<Image>().overrideSprite = null;
			MarsMissionButtons[i].GetComponent<Image>().overrideSprite = null;
			JupiterMissionButtons[i].GetComponent<Image>().overrideSprite = null;
		}
        NextButton.GetComponent<Button>().interactable = true;
        NextButton.GetComponent<Image>().raycastTarget = true;
    }

	/// <summary>
	/// Returns from a briefing to the mission list and stops all text flow: the pending StartText
	/// invoke from Update, both continuation flags, the voice clip, and, through CancelTyping, the
	/// running coroutine.
	/// </summary>
	void TextErase(){
        CancelInvoke ("StartText");
        ContinueTextBool = false;
        UpdateContinueTexting = false;
        SoundBox.Stop();
        // Set only while typing. Otherwise the flag would remain and cut off the next entry after
        // its first letter.
        if (Typing)
        {
            CancelTyping = true;
        }
        for (int i = 0; i < MissionPanel.Length; i++)
        {
            MissionPanel[i].SetActive(true);
            TextPanel[i].SetActive(false);
        }
        
        for (int i = 0; i < EarthMissionButtons.Length; i++)
        {
            EarthMissionButtons[i].GetComponent<Image>().overrideSprite = null;
            MarsMissionButtons[i].GetComponent<Image>().overrideSprite = null;
            JupiterMissionButtons[i].GetComponent<Image>().overrideSprite = null;
        }
        // Next stays disabled in the list view until a briefing's MissionErase enables it again.
        NextButton.GetComponent<Button>().interactable = false;
        NextButton.GetComponent<Image>().raycastTarget = false;

        // Re-applies the unlock rule from Start, using the count Start may have raised.
        for (int i = 0; i < AllMissionsButtons.Length; i++)
        {
            if(i <= MissionsAvailable)
            {
                AllMissionsButtons[i].GetComponent<Button>().interactable = true;
                AllMissionsButtons[i].GetComponent<Image>().raycastTarget = true;
            }
            if(i > MissionsAvailable)
            {
                AllMissionsButtons[i].GetComponent<Button>().interactable = false;
                AllMissionsButtons[i].GetComponent<Image>().raycastTarget = false;
            }
            
    
        }
    }

	/// <summary>
	/// Begins typing MissionText[MessageNr] together with voice clip
	/// AllMissionSound[AllMissionSoundNr], so both indices must be set before the call.
	/// StopAllCoroutines ends any entry still typing, so a new briefing replaces an old one
	/// mid-sentence. Update calls it by name through Invoke, which lets TextErase cancel it.
	/// </summary>
	void StartText()
	{
		Typing = true;
		message = MissionText[MessageNr];
        SoundBox.clip = AllMissionSound[AllMissionSoundNr];
        SoundBox.Play();
        textComp.text = string.Empty;
		StopAllCoroutines();
		StartCoroutine(TypeText());
	}

	/// <summary>
	/// Appends one letter per step, then waits one frame plus letterPause seconds. After each wait
	/// it checks for completion or cancellation. On normal completion with ContinueTextBool set, it
	/// advances both indices and raises UpdateContinueTexting for Update to act on.
	/// </summary>
	IEnumerator TypeText() 
	{
		foreach (char letter in message.ToCharArray())
		{
            textComp.text += letter;
            yield return 0;
            yield return new WaitForSeconds(letterPause);
            // Completion compares the typed length with the entry length, so a 120-letter entry
            // ends after its 120th letter. Cancellation ends the loop early.
            if (textComp.text.Length == message.Length || CancelTyping == true) 
            {
                Typing = false;
                // A cancelled entry never advances, so Back does not queue the following entry.
                if (ContinueTextBool == true && CancelTyping == false)
                {
                    AllMissionSoundNr += 1;
                    MessageNr += 1;
                    UpdateContinueTexting = true;

                    // History case: counts entries and keeps continuing until the fourth, entry
                    // 22. After that ContinueTextBool turns off and MessageNr stops at 23 without
                    // being typed.
                    if(FirstTimePlaying == false)
                    {
                        ContinueTextBool = true;
                        FirstTimePlayingRepeater += 1;
                        if (FirstTimePlayingRepeater == 4)
                            ContinueTextBool = false;
                    }
                    

                }
                // Cleared on every exit, so the next entry starts uncancelled.
                CancelTyping = false;
                yield break;
            }
		}
	}


    void Update()
	{
		// Waits for both the typing and the voice clip to end, then types the next entry after a
		// 1-second pause.
		if (Typing == false && ContinueTextBool == true && UpdateContinueTexting == true && SoundBox.isPlaying == false) 
		{
			Invoke("StartText", 1f);
            // Cleared right after scheduling, so the next frame does not invoke StartText a second
            // time.
            UpdateContinueTexting = false;
            // History case: moves both side panels to the next image pair; for example, 0 and 1
            // become 2 and 3 for entry 20.
            if (FirstTimePlaying == false)
            {
                ImageSelect1 += 2;
                ImageSelect2 += 2;
                VictoryPanel[1].GetComponent<Image>().sprite = SideImages[ImageSelect1];
                VictoryPanel[2].GetComponent<Image>().sprite = SideImages[ImageSelect2];
                
            }
            // Outside the history sequence only one continuation is allowed, so a briefing that
            // set ContinueTextBool spans two entries, such as 23 then 24 for Earth level 1.
            if (FirstTimePlaying == true)
                ContinueTextBool = false;
            
		}
    }

	//buttons

    public void NextButtonPointerEnter()
    {
        // Both branches schedule the same click after GazeTimer seconds. They differ only in the
        // hover sprite: index 2 normally, and index 4 in the hangar-bound history layout, where 3
        // is the resting sprite.
        if (FirstTimePlaying == true || notHanger == true)
        {
            gazedAt = true;
            SoundClick2.Play();
            Invoke("NextButtonClick", GazeTimer);
            NextButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[2];
        }
        else
        {
            gazedAt = true;
            SoundClick2.Play();
            Invoke("NextButtonClick", GazeTimer);
            NextButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[4];
        }
    }

    public void NextButtonPointerExit()
    {
        // Leaving before GazeTimer elapses cancels the scheduled click. The resting sprite is
        // restored to match the enter branch: null, or index 3.
        if (FirstTimePlaying == true || notHanger == true)
        {
            gazedAt = false;
            CancelInvoke("NextButtonClick");
            NextButton.GetComponent<Image>().overrideSprite = null;
        }
        else
        {
            gazedAt = false;
            CancelInvoke("NextButtonClick");
            NextButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[3];
        }
    }

    private void NextButtonClick()
    {
        // Plays the click tone now and delays the scene change by 0.5 seconds, so the tone starts
        // before the new scene loads.
        SoundClickTone();
        Invoke("NextButtonClick1", 0.5f);
    }

    private void NextButtonClick1()
    {
        // Cleared first, so the victory screen does not open again on the next visit. notHanger
        // then picks BriefingRoomScene; otherwise the ambient position is reset and HangerScene
        // loads.
        CryptoPlayerPrefsX.SetBool("GameWon", false);

        if (notHanger == true)
        {
            Application.LoadLevel("BriefingRoomScene");
        }
        if (notHanger == false)
        {
            PlayerPrefs.SetFloat ("AmbientTime", 0.0f);
            Application.LoadLevel("HangerScene");
        }
    }

    public void BackButtonPointerEnter()
    {
        // Same gaze pattern as every button here: hover tone, click scheduled after GazeTimer
        // seconds, highlighted sprite until exit.
        gazedAt = true;
        SoundClick2.Play();
        Invoke("BackButtonClick", GazeTimer);
        BackButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[0];
    }

    public void BackButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("BackButtonClick");
        BackButton.GetComponent<Image>().overrideSprite = null;
    }

    private void BackButtonClick()
    {
        // Two-level back. From a briefing, where MissionPanel[0] is hidden, it returns to the
        // mission list; from the list it leaves for StartMenu after 0.5 seconds. The back tone
        // plays in both cases.
        if(MissionPanel[0].activeSelf == false)
        {
            // Lets later manual mission choices play their click tone again after an automatic
            // briefing.
            NoClickSound = false;
            TextErase();
        }
        else
        {
            Invoke("BackButtonClick1", 0.5f);
        }

        SoundClickTone1();
    }

    private void BackButtonClick1()
    {
        // Stores the ambient playback position under the same key this Start reads to resume
        // ambient sound.
        PlayerPrefs.SetFloat("AmbientTime", AmbientSound.time);
        Application.LoadLevel("StartMenu");
    }

    public void FinalStrikeButtonPointerEnter()
    {
        // Schedules FinalStrikeButtonClick after GazeTimer seconds, which Start also calls
        // directly when count 15 is reached.
        gazedAt = true;
        SoundClick2.Play();
        Invoke("FinalStrikeButtonClick", GazeTimer);
        FinalStrikeButton.GetComponent<Image>().overrideSprite = MainButtonsImagesClicked[1];
    }

    public void FinalStrikeButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("FinalStrikeButtonClick");
        FinalStrikeButton.GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Opens the final-strike briefing: entries 17 and 18 with clips 22 and 23, with
    /// MissionSelected set to 16. List button 15 is disabled here; TextErase later resets it from
    /// the unlock rule.
    /// </summary>
    private void FinalStrikeButtonClick()
    {
        if(NoClickSound == false)
        {
            SoundClickTone();
        }
        AllMissionsButtons[15].GetComponent<Button>().interactable = false;
        AllMissionsButtons[15].GetComponent<Image>().raycastTarget = false;
        Screen2Title.GetComponent<Text>().text = "FINAL STRIKE";
        MessageNr = 17;
        AllMissionSoundNr = 22;
        // Set before StartText so the briefing continues from entry 17 into entry 18.
        ContinueTextBool = true;

        MissionErase();
        // EnemyImages[5] replaces the planet picture. All three enemy slots are filled, so none is
        // blacked out.
        ScreenPanel[0].GetComponent<Image>().overrideSprite = EnemyImages[5];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[4];
        CryptoPlayerPrefs.SetInt("MissionSelected", 16);
    }

    public void EarthMission1ButtonPointerEnter()
    {
        // Mission hover sprites come from MissionButtonClicked by position, so the first button of
        // each planet uses index 0.
        gazedAt = true;
        SoundClick2.Play();
        Invoke("EarthMission1ButtonClick", GazeTimer);
        EarthMissionButtons[0].GetComponent<Image>().overrideSprite = MissionButtonClicked[0];
    }

    public void EarthMission1ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("EarthMission1ButtonClick");
        EarthMissionButtons[0].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Earth level 1 briefing: entries 23 and 24 with clips 4 and 5, one enemy slot shown,
    /// MissionSelected set to 1. Start calls it directly for the first mission, with NoClickSound
    /// set.
    /// </summary>
    private void EarthMission1ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "EARTH:  LEVEL 1";
        MessageNr = 23;
        AllMissionSoundNr = 4;
        // Set before StartText so the briefing continues from 23 into 24.
        ContinueTextBool = true;

        // MissionErase resets every slot tint to white, which is why it runs before the black
        // tints below.
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[0];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        // Unused slots get no sprite and a black tint, so only one enemy type shows.
        Screen3ImageSlots[1].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[2].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[1].GetComponent<Image>().color = Color.black;
        Screen3ImageSlots[2].GetComponent<Image>().color = Color.black;
        CryptoPlayerPrefs.SetInt("MissionSelected", 1);

    }

    public void EarthMission2ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("EarthMission2ButtonClick", GazeTimer);
        EarthMissionButtons[1].GetComponent<Image>().overrideSprite = MissionButtonClicked[1];
    }

    public void EarthMission2ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("EarthMission2ButtonClick");
        EarthMissionButtons[1].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Earth level 2: a single entry, 1, with clip 6, and MissionSelected set to 2. It leaves
    /// ContinueTextBool as it was.
    /// </summary>
    private void EarthMission2ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "EARTH:  LEVEL 2";
        MessageNr = 1;
        AllMissionSoundNr = 6;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[0];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[2].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[1].GetComponent<Image>().color = Color.black;
        Screen3ImageSlots[2].GetComponent<Image>().color = Color.black;
        CryptoPlayerPrefs.SetInt("MissionSelected", 2);
    }

    public void EarthMission3ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("EarthMission3ButtonClick", GazeTimer);
        EarthMissionButtons[2].GetComponent<Image>().overrideSprite = MissionButtonClicked[2];
    }

    public void EarthMission3ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("EarthMission3ButtonClick");
        EarthMissionButtons[2].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Earth level 3: entry 2 with clip 7, two enemy slots shown, MissionSelected set to 3.
    /// </summary>
    private void EarthMission3ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "EARTH:  LEVEL 3";
        MessageNr = 2;
        AllMissionSoundNr = 7;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[0];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[2];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[2].GetComponent<Image>().color = Color.black;
        CryptoPlayerPrefs.SetInt("MissionSelected", 3);
    }

    public void EarthMission4ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("EarthMission4ButtonClick", GazeTimer);
        EarthMissionButtons[3].GetComponent<Image>().overrideSprite = MissionButtonClicked[3];
    }

    public void EarthMission4ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("EarthMission4ButtonClick");
        EarthMissionButtons[3].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Earth free roam: entry 3 with clip 8, all three slots filled, MissionSelected set to 4.
    /// Start shows it when the count first reaches 3.
    /// </summary>
    private void EarthMission4ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "EARTH:  FREE ROAM";
        MessageNr = 3;
        AllMissionSoundNr = 8;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[0];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[2];
        CryptoPlayerPrefs.SetInt("MissionSelected", 4);
    }

    public void EarthMission5ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("EarthMission5ButtonClick", GazeTimer);
        EarthMissionButtons[4].GetComponent<Image>().overrideSprite = MissionButtonClicked[4];
    }

    public void EarthMission5ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("EarthMission5ButtonClick");
        EarthMissionButtons[4].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Earth clean-up: entry 15 with clip 20, MissionSelected set to 15. Start opens it when the
    /// count first reaches 14.
    /// </summary>
    private void EarthMission5ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "EARTH:  CLEAN - UP";
        MessageNr = 15;
        AllMissionSoundNr = 20;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[0];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[4];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[2].GetComponent<Image>().color = Color.black;
        CryptoPlayerPrefs.SetInt("MissionSelected", 15);
    }


    public void MarsMission1ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("MarsMission1ButtonClick", GazeTimer);
        MarsMissionButtons[0].GetComponent<Image>().overrideSprite = MissionButtonClicked[0];
    }

    public void MarsMission1ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("MarsMission1ButtonClick");
        MarsMissionButtons[0].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Mars level 1: entry 4 with clip 9, MissionSelected set to 5. PlanetsImage[1] is the backdrop
    /// for every Mars handler.
    /// </summary>
    private void MarsMission1ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "MARS:  LEVEL 1";
        MessageNr = 4;
        AllMissionSoundNr = 9;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[1];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[2];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[2].GetComponent<Image>().color = Color.black;
        CryptoPlayerPrefs.SetInt("MissionSelected", 5);
    }

    public void MarsMission2ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("MarsMission2ButtonClick", GazeTimer);
        MarsMissionButtons[1].GetComponent<Image>().overrideSprite = MissionButtonClicked[1];
    }

    public void MarsMission2ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("MarsMission2ButtonClick");
        MarsMissionButtons[1].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Mars level 2, the other planet briefing that continues besides Earth level 1: entries 5 and
    /// 6 with clips 10 and 11, MissionSelected set to 6.
    /// </summary>
    private void MarsMission2ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "MARS:  LEVEL 2";
        MessageNr = 5;
        AllMissionSoundNr = 10;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[1];
        StartText();
        // Set after StartText. The coroutine reads it only when entry 5 ends, so this order still
        // continues into entry 6.
        ContinueTextBool = true;
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[2].GetComponent<Image>().sprite = null;
        Screen3ImageSlots[1].GetComponent<Image>().color = Color.black;
        Screen3ImageSlots[2].GetComponent<Image>().color = Color.black;
        CryptoPlayerPrefs.SetInt("MissionSelected", 6);
    }

    public void MarsMission3ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("MarsMission3ButtonClick", GazeTimer);
        MarsMissionButtons[2].GetComponent<Image>().overrideSprite = MissionButtonClicked[2];
    }

    public void MarsMission3ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("MarsMission3ButtonClick");
        MarsMissionButtons[2].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Mars level 3: entry 7 with clip 12, all three slots filled, MissionSelected set to 7.
    /// </summary>
    private void MarsMission3ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "MARS:  LEVEL 3";
        MessageNr = 7;
        AllMissionSoundNr = 12;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[1];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[3];
        CryptoPlayerPrefs.SetInt("MissionSelected", 7);
    }

    public void MarsMission4ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("MarsMission4ButtonClick", GazeTimer);
        MarsMissionButtons[3].GetComponent<Image>().overrideSprite = MissionButtonClicked[3];
    }

    public void MarsMission4ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("MarsMission4ButtonClick");
        MarsMissionButtons[3].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Mars free roam: entry 8 with clip 13, MissionSelected set to 8. Start shows it at count 7
    /// unless fighters[2] is already owned.
    /// </summary>
    private void MarsMission4ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "MARS:  FREE ROAM";
        MessageNr = 8;
        AllMissionSoundNr = 13;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[1];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[3];
        CryptoPlayerPrefs.SetInt("MissionSelected", 8);
    }

    public void MarsMission5ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("MarsMission5ButtonClick", GazeTimer);
        MarsMissionButtons[4].GetComponent<Image>().overrideSprite = MissionButtonClicked[4];
    }

    public void MarsMission5ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("MarsMission5ButtonClick");
        MarsMissionButtons[4].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Mars clean-up: entry 14 with clip 19, MissionSelected set to 14. Start opens it when the
    /// count first reaches 13.
    /// </summary>
    private void MarsMission5ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "MARS:  CLEAN - UP";
        MessageNr = 14;
        AllMissionSoundNr = 19;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[1];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[4];
        CryptoPlayerPrefs.SetInt("MissionSelected", 14);
    }

    public void JupiterMission1ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("JupiterMission1ButtonClick", GazeTimer);
        JupiterMissionButtons[0].GetComponent<Image>().overrideSprite = MissionButtonClicked[0];
    }

    public void JupiterMission1ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("JupiterMission1ButtonClick");
        JupiterMissionButtons[0].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Jupiter level 1: entry 9 with clip 14, MissionSelected set to 9. Start opens it when it
    /// raises the count to 8.
    /// </summary>
    private void JupiterMission1ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "JUPITER: LEVEL 1";
        MessageNr = 9;
        AllMissionSoundNr = 14;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[2];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[2];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[3];
        CryptoPlayerPrefs.SetInt("MissionSelected", 9);
    }

    public void JupiterMission2ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("JupiterMission2ButtonClick", GazeTimer);
        JupiterMissionButtons[1].GetComponent<Image>().overrideSprite = MissionButtonClicked[1];
    }

    public void JupiterMission2ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("JupiterMission2ButtonClick");
        JupiterMissionButtons[1].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Jupiter level 2: entry 10 with clip 15, MissionSelected set to 10.
    /// </summary>
    private void JupiterMission2ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "JUPITER: LEVEL 2";
        MessageNr = 10;
        AllMissionSoundNr = 15;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[2];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[3];
        CryptoPlayerPrefs.SetInt("MissionSelected", 10);
    }

    public void JupiterMission3ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("JupiterMission3ButtonClick", GazeTimer);
        JupiterMissionButtons[2].GetComponent<Image>().overrideSprite = MissionButtonClicked[2];
    }

    public void JupiterMission3ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("JupiterMission3ButtonClick");
        JupiterMissionButtons[2].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Jupiter level 3: entry 11 with clip 16, MissionSelected set to 11.
    /// </summary>
    private void JupiterMission3ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "JUPITER: LEVEL 3";
        MessageNr = 11;
        AllMissionSoundNr = 16;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[2];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[4];
        CryptoPlayerPrefs.SetInt("MissionSelected", 11);
    }

    public void JupiterMission4ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("JupiterMission4ButtonClick", GazeTimer);
        JupiterMissionButtons[3].GetComponent<Image>().overrideSprite = MissionButtonClicked[3];
    }

    public void JupiterMission4ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("JupiterMission4ButtonClick");
        JupiterMissionButtons[3].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Jupiter free roam: entry 12 with clip 17, MissionSelected set to 12. Start shows it at count
    /// 11 unless fighters[3] is already owned.
    /// </summary>
    private void JupiterMission4ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "JUPITER: FREE ROAM";
        MessageNr = 12;
        AllMissionSoundNr = 17;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[2];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[3];
        CryptoPlayerPrefs.SetInt("MissionSelected", 12);
    }

    public void JupiterMission5ButtonPointerEnter()
    {
        gazedAt = true;
        SoundClick2.Play();
        Invoke("JupiterMission5ButtonClick", GazeTimer);
        JupiterMissionButtons[4].GetComponent<Image>().overrideSprite = MissionButtonClicked[4];
    }

    public void JupiterMission5ButtonPointerExit()
    {
        gazedAt = false;
        CancelInvoke("JupiterMission5ButtonClick");
        JupiterMissionButtons[4].GetComponent<Image>().overrideSprite = null;
    }

    /// <summary>
    /// Jupiter clean-up: entry 13 with clip 18, MissionSelected set to 13. Start opens it when it
    /// raises the count to 12.
    /// </summary>
    private void JupiterMission5ButtonClick()
    {
        if (NoClickSound == false)
        {
            SoundClickTone();
        }
        Screen2Title.GetComponent<Text>().text = "JUPITER: CLEAN - UP";
        MessageNr = 13;
        AllMissionSoundNr = 18;
        MissionErase();
        ScreenPanel[0].GetComponent<Image>().overrideSprite = PlanetsImage[2];
        StartText();
        Screen3ImageSlots[0].GetComponent<Image>().sprite = EnemyImages[0];
        Screen3ImageSlots[1].GetComponent<Image>().sprite = EnemyImages[1];
        Screen3ImageSlots[2].GetComponent<Image>().sprite = EnemyImages[4];
        CryptoPlayerPrefs.SetInt("MissionSelected", 13);
    }

    /// <summary>
    /// Undoes the full-screen layout. TextErase returns to the mission list, then both side
    /// canvases, both lights and the Back and Final Strike buttons are shown again.
    /// </summary>
    private void ReturnToNormal()
    {
        TextErase();
        LeftCanvas.SetActive(true);
        RightCanvas.SetActive(true);
        Light1.SetActive(true);
        Light2.SetActive(true);
        FinalStrikeButton.SetActive(true);
        BackButton.SetActive(true);
        
    }

    /// <summary>
    /// Confirm tone for Next and mission clicks. SoundClickTone1 plays the Back tone, and
    /// SoundClick2 is the hover tone played on pointer enter.
    /// </summary>
    private void SoundClickTone()
    {
        SoundClick.Play();
    }

    private void SoundClickTone1()
    {
        SoundClick1.Play();
    }
}
