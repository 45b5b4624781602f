/*
 * Sends every built-in English game text off for translation into the device language and caches
 * the replies. Awake picks a language code and keeps one persistent instance. That instance starts
 * a coroutine that sends the texts one at a time to a native Android Translation class and waits
 * on BoolManager.TransFnish before moving on. Each reply comes in through ReceiveFromAndroid,
 * which files it under the text being waited on, both in the dictionary and in PlayerPrefs.
 * GetTranslation then answers lookups by English text, preferring the PlayerPrefs copy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

public class TransManager : MonoBehaviour
{
	/// <summary>
	/// English text whose reply is awaited; ReceiveFromAndroid files every incoming reply under it,
	/// so only one request can be outstanding at a time.
	/// </summary>
	string currentKey;
	/// <summary>
	/// Language code chosen once in Awake and sent with every request, e.g. "fr" on a French
	/// device.
	/// </summary>
	string targetLang;
	/// <summary>
	/// Shared instance read by Translator, set by the first TransManager to wake.
	/// </summary>
	public static TransManager instance;
	/// <summary>
	/// Running log of every message sent and received; it is only appended to, so it grows for the
	/// object's lifetime.
	/// </summary>
	System.Text.StringBuilder sb = new System.Text.StringBuilder();

	/// <summary>
	/// Source texts, which double as lookup keys. Some appear more than once, such as "Tutorial";
	/// each copy is sent again and its reply overwrites the same key. Because the field is public,
	/// Unity still serializes it despite HideInInspector, so a copy saved with a scene or prefab
	/// can take precedence over this initializer.
	/// </summary>
	[HideInInspector]
	public string[] all_gameTexts = {"Collect a word each day for bonuses!","Watch a free video to earn coins!","Increase your multiplier by completing missions!","Find special prizes inside of Gift Boxes!","You can buy Gift Boxes in the shop!","Collect coins to start a coin bonus!","Become top dog and beat your friends high score!","Collect a Magnet to attract lots of coins!","Collect a X2 to double your score multiplier!","Collect a Spring to double jump high!","Use the Coin Boost to earn more coins each run!","Use a Head Start to boost through the city!","Use a Shield to become invincible!","Double tap to activate your Rainbow Shield!","Unlock new puppy and kitten friends!","Collect special items to unlock new pets!","Collect carrots to unlock the Rabbit!","Collect bones to unlock the Husky!","Ginger says that cats rule and dogs drool!","Labrador says that cats smell of fish!","Loading","Set 1 - Complete: ","Help","Trophies","Pinatas","Powerups","power ups","Houses","Events","Music","SFX","Update Ad Consent","Email","Terms of service","Privacy policy","Tutorial","- swipe left to move left","- swipe right to move right","- swipe up to jump","- swipe down to slide","- Double tap to activate Rainbow Shield","-- Good luck! --","Complete missions to increase your score!","Score Multiplier:","Score","Collect letters:","Time left:","Daily Word","Missions","Ladybird Hunt","Awards","Reward:","Play!","RAINBOW","Spin!","Watch a video to spin!","Feed","Free","Free Pinata","Premium Pinata","Buy Pinata","Open Now","Watch a video ad for","1,000 free!","Free gem!","boosters","Gift Box","Prize list","buy","Main Menu","Pets","more","More","free","Day 30","You won these prizes!","Tap to Continue!","Tap to Bash!","get the pet pack!","includes:","100,000 coins!","100 gems!","Coins","small coins","pile of coins","stack of coins","bag of coins","chest of coins","pot of gold","Gems","small gems","pile of gems","bag of gems","chest of gems","restore","Rare","Special","Common","Coins+","shield","boost","Buy now!","Tap to open your gift!","YOU WON","Score Multiplier","Go Back","save me!","prizes","Collect","to build","Feeling Lucky?","Can't Afford?","Mega Value!","Upgrades","Rainbow shield","TIP:","Coin boost!","Open","ok","Drop Here!","Close","Coco's Caravan","Unlock now","Paws' Lodge","Ginger's Villa","Not enough gems","Yes","No","Welcome Back!","Claim!","Boost power","Prize Wheel","You have no food or toys left!Get some more in the prize wheel!","You Win!","You've won the jackpot!","Not enough coins","Collect all letters for rewards!","find prizes in gift boxes","open a random gift now","become invincible for 30 seconds!double tap to use!","Collect trophies by opening pinatas!","New House!Upgrade houses to increase your score multiplier!","Feeding!Feed your pets to get Abilities and trails!","Prize Wheel! Spin the wheel to win amazing prizes!","come back tomorrow","Daily word complete","Get More Boosts","5 Headstarts","5 Shields","Collect Reward!","Coins Doubled!","Bored of running as the same old pet? Unlock a new one!","Free Gold","New","AD","GO","Award","Pet","Notice of Authorization","Daily Task","Free Coins","Gift Box","House","Big Gift Pack","Task","Buy Gold Coins","Buy Gems","Pause","PinataMini Game","Pinata","Reward list","Temporarily not opened","Settings","Store","Hunter","trophy","Tutorial","Prize Wheel","Cat","Cow","Dog","Fox","Fur","Owl","Pet","Pig","Pug","Rat","Wow","Bark","Bear","Bird","Day ","Today","Day 30","Set "," - Complete:","Collect "," Ladybird Tokens","ended","upcoming","Unknown"," Ladybird Tokens","2,500 coins!","A Mega Gift Box!","10 Gems!","5 Rainbow Shields!","3 Boosts!","A Mega Gift Box!","2 Gems!","5,000 coins!","20 Rainbow Shields!","3 Gift Boxes!","10 Rainbow Shields!","6 Boosts!","A Boost!","6 Gems!","10,000 coins!","Week 1","Week 2","Week 3,4","Version features","Regular Runner","Coin Collector","No event today!","Next event soon!","Play","Unlock","Equip & Run","Tryout Thursday","Your tryout time with "," has expired","Get it now!","Buy now!","Get now!","Your time with "," has ran out! Go unlock now!","Lucky","Snowball","Coco","Ginger","Sky","Paws","Hopper","Dasher","Rudy","Blaze","Donkey","Penelope","Duckie","Lucy","Prince","Free shield each run","Paw trail","Try out","Buy","Build Lucky's home to unlock Coco","Build Paws' home to unlock Ginger","Build Coco's home to unlock Paws","select","You Get Gift !","Heart trail","Get Free"," coins"," gems"," hammers"," boosts"," shields","Trophy "," Pet Food"," Super Pet Food"," Pet Toys"," Super Pet Toy","Boost ahead at the start of a run up to 3 times!","HEADSTART","Owned:","Emoji trail","double Tap to become invincible for 30 seconds!","RAINBOW","SPIN 'N WIN!","Spin By AD","Wool Ball trail","Build "," home to unlock","You have "," gems","Go","coco is now available to play with","Star trail","Coco's Caravan","You unlocked","Paws' Lodge","Ginger's Villa","Trail active","Daily Word","Rainbow trail","Mission Complete","You found a gift box!","Gift Box","Mega Gift Box","You found a mega gift box!","Ladybird Hunt","Daily Task Complete"," awarded!"," ladybird hunt tokens collected!","Carrot trail"," in one run.","Collect ","  coins","Run ","  meters","Score ","  points","  points with 2X multiplier","Jump ","  times","Play the game"," times","Collect "," coins with Magnet Powerup"," coins with Coin Multiplier Powerup"," meters without collecting a Powerup"," meters without collecting any Coins","Use "," Rainbow Shields","use "," headstart","Purchase "," Item(s) from the Shop","Gain "," Rank(s)","Resurrect "," Times","Double Jump "," Times","Pick Up "," Powerups","Change Lanes "," Times","Slide "," Times","Complete a daily word","Spend "," coins","Crash "," times","Collect "," letters","Slide down "," slides","Run as a kitten","Pickup "," magnets","Collect "," gift boxes","Collect "," double scores","Collect "," double jumps","Buy "," Gift boxes","Crash in the first 100m","Earn "," coins from gift boxes","jump ","Snowflake trail"," times as a rabbit","Have 2 powers active at once","Collect "," coins with the magnet","Stardust trail","Beat "," Friends Score","Share Score On Facebook","More Missions Coming Soon"," units","Santa Sleigh trail","Lucky","Buy","Watch Video","try","Boost","Run"," times","Run another","times","Collect","Snowball","coins","Collect another","coins","Run","metres in one run","Open","gift boxes","Open another","Coco","gift boxes","Collect","tokens","Collect another","tokens","Use","headstarts","Use another","headstarts","Stay in the same lane for","seconds","Don't jump for","seconds","Unlock","pets","Ginger","powerups","Collect exactly","coins in one run","Upgrade all powerups to level","daily words in a row","Revive","times in one run","missions","magnets in one run","coins from coin boost in one run","Mega Gift Boxes","Open another","Mega Gift Boxes","trophies","Woof! Let's go for a run!","Swipe Left To Move!","Sky","Swipe Right!","Swipe Up To","Jump!","Swipe Up!","Swipe Left!","Swipe Down To Slide!","Swipe Down!","Paws","Collect Coins!","Double Tap For Rainbow Shield!","Great! Let's Keep Running!","Great! Let's Keep Running!","Cat","Lucky's","Coco's","Paws'","Cow","Dog","Fox","Fur","Owl","Pet","Pig","Pug","Rat","Wow","Bark","Bear","Bird","Bone","Cute","Doge","Duck","Fish","Frog","Goat","Hare","Lamb","Lion","Meow","Milk","Pony","Purr","Woof","Wolf","Feed","Girl","Boy","Good","Cool","Toy","Gift","Sun","Swim","Roar","Run","Mice","Tail","Wild","Jump","Ants","Fun","Nice","Love","New","Soda","Pop","Tap","Skip","Game","Hopper","Dasher","Rudy","Blaze","Donkey","Penelope","Duckie","Lucy","Prince","Trotter trail","Cloud trail","Horseshoe trail","Feather trail","Crown trail","Coin Boost lasts 50% longer","Score Multiplier +2","Coin Boost lasts 25% longer","All powerups last 50% longer","Double Jump lasts 25% longer","2x Score lasts 25% longer","Magnet lasts 25% longer","Gift boxes appear more often","All powerups appear more often","Score Multiplier +10","Coin Boost lasts twice as long","Free headstart each run","Magnet lasts twice as long","All powerups last twice as long","Multiplier Madness!","2 For Tuesday!","Jackpot Joy!","Play as ","Mega Mystery!","Coin Party!","Find Mega Gift Boxes!","Manic Monday!","Top Notch Tuesday!","Wacky Wednesday!","Tryout Thursday!","Funky Friday!","Super Saturday!","Super Sunday!","Long Distance","Gift Box Bonanza","Treasure Hunter","Headstart Hero","One Lane Wonder","Don't Jump","Pet Friends","Powerup Paradise","Accuracy","Upgrader","Winning with Words","IndestructoPet","Mission Master","Magnet Mad","Coin Boost Bounty","Mega Magic Mysteries","Trophy Collector","Bone","Cute","Doge","Duck","Fish","Frog","Goat","Hare","Lamb","Lion","Meow","Milk","Pony","Purr","Woof","Wolf","Feed","Girl","Boy","Good","Cool","Toy","Gift","Sun","Swim","Roar","Run","Mice","Tail","Wild","Jump","Ants","Fun","Nice","Love","New","Soda","Pop","Tap","Skip","Game"};

	/// <summary>
	/// Starts empty and fills only as replies arrive, keyed by English text; unlike the PlayerPrefs
	/// copies, its entries are lost on restart.
	/// </summary>
	public Dictionary<string, string> dic_all_gameTexts = new Dictionary<string, string>();

	private void Awake()
    {
		// Read once per Awake, so a change of device language is only picked up on a later launch.
		targetLang = InitializeSystemLanguage(Application.systemLanguage);

		// The first instance becomes the shared one; any later copy has its GameObject destroyed
		// and sends nothing.
		if(instance == null)
        {
			instance = this;
        }
		else if(instance != this)
        {
			Destroy(this.gameObject);
			return;
        }

		// Keeps the shared instance, and with it the running coroutine, alive across scene loads.
		DontDestroyOnLoad(this.gameObject);
		// Started by name, so renaming TransLateText without updating this string means no
		// coroutine runs.
		StartCoroutine("TransLateText");
	}
	// Start is called before the first frame update
	void Start()
    {
    }
    /// <summary>
    /// Maps Unity's language enum to the code passed to the native translator. Only Chinese,
    /// French, German, Italian, Japanese, Portuguese, Russian, Spanish and Thai get their own code;
    /// all other languages get "en".
    /// </summary>
    private string InitializeSystemLanguage(SystemLanguage _language)
    {
        switch (_language)
        {
            case SystemLanguage.Afrikaans:
                return "en";
            case SystemLanguage.Arabic:
                return "en";
            case SystemLanguage.Basque:
                return "en";
            case SystemLanguage.Belarusian:
                return "en";
            case SystemLanguage.Catalan:
                return "en";
            case SystemLanguage.Chinese:
                return "zh";
            case SystemLanguage.Czech:
                return "en";
            case SystemLanguage.Danish:
                return "en";
            case SystemLanguage.Dutch:
                return "en";
            case SystemLanguage.English:
                return "en";
            case SystemLanguage.Estonian:
                return "en";
            case SystemLanguage.Faroese:
                return "en";
            case SystemLanguage.French:
                return "fr";
            case SystemLanguage.German:
                return "de";
            case SystemLanguage.Greek:
                return "en";
            case SystemLanguage.Hebrew:
                return "en";
            case SystemLanguage.Icelandic:
                return "en";
            case SystemLanguage.Indonesian:
                return "en";
            case SystemLanguage.Italian:
                return "it";
            case SystemLanguage.Japanese:
                return "ja";
            case SystemLanguage.Korean:
                return "en";
            case SystemLanguage.Latvian:
                return "en";
            case SystemLanguage.Lithuanian:
                return "en";
            case SystemLanguage.Norwegian:
                return "en";
            case SystemLanguage.Polish:
                return "en";
            case SystemLanguage.Portuguese:
                return "pt";
            case SystemLanguage.Romanian:
                return "en";
            case SystemLanguage.Russian:
                return "ru";
            case SystemLanguage.SerboCroatian:
                return "en";
            case SystemLanguage.Slovak:
                return "en";
            case SystemLanguage.Slovenian:
                return "en";
            case SystemLanguage.Spanish:
                return "es";
            case SystemLanguage.Swedish:
                return "en";
            case SystemLanguage.Thai:
                return "th";
            case SystemLanguage.Turkish:
                return "en";
            case SystemLanguage.Ukrainian:
                return "en";
            case SystemLanguage.Vietnamese:
                return "en";
            case SystemLanguage.ChineseSimplified:
                return "zh";
            case SystemLanguage.ChineseTraditional:
                // Upper-case and hyphenated, unlike the other codes, and passed on exactly as
                // written.
                return "ZH-TW";
            // Unknown and any language not listed end up with "en", the same as the listed ones
            // such as Korean.
            case SystemLanguage.Unknown:
                return "en";
            default:
                return "en";
        }
    }

	public string GetTranslation(string key)
    {
		// Any stored non-empty string wins. This means translations saved on an earlier launch are
		// served immediately, before this session's coroutine reaches the key, and the stored
		// value does not record which language it is in.
		if(PlayerPrefs.GetString(key,string.Empty) !=  string.Empty)
        {
			return PlayerPrefs.GetString(key,string.Empty);
        }
		else
        {
			string translation;
			// TryGetValue leaves translation null for a missing key, so an unknown key returns null here
			// instead of throwing.
			dic_all_gameTexts.TryGetValue(key, out translation);
			// translation is non-null only when the key exists, so the indexer below cannot throw.
			// It returns the same value, which can be an empty string from a blank reply that the
			// PlayerPrefs check above treated as missing.
			if(translation != null)
            {
				return dic_all_gameTexts[key];

			}
		}


		// Null means no translation is known yet; Translator then leaves the label's current text
		// alone.
		return null;
    }

	/// <summary>
	/// Walks all_gameTexts in order with exactly one request in flight. For example, "Loading" is
	/// sent, the loop waits for its reply, and only then is the next entry sent.
	/// </summary>
	IEnumerator TransLateText()
	{
		for(int i = 0; i < all_gameTexts.Length;i++)
        {
			SendDataToAndroid(all_gameTexts[i]);
			// ReceiveFromAndroid files the next reply under this value, which pairs the awaited
			// reply with this entry.
			currentKey = all_gameTexts[i];
			// SendDataToAndroid has just cleared the flag, so this waits until it becomes true
			// again; within this class only ReceiveFromAndroid sets it.
			yield return new WaitUntil(() => IsTranslateFinish());
        }

			
		// Reached only after every entry, duplicates included, has had a reply.
		Debug.Log("over");
	}

	  
    // Update is called once per frame
    void Update()
    {
		// Pressing C wipes every PlayerPrefs entry, cached translations included, so lookups fall
		// back to the in-memory dictionary.
		if(Input.GetKeyDown(KeyCode.C))
        {
			PlayerPrefs.DeleteAll();
        }
    }
    

    public void Translate(string s)
    {

			
    }

    /// <summary>
    /// Records the outgoing text in the sb log, asks the device to translate it into targetLang
    /// (other platforms only log it) and marks a reply as pending.
    /// </summary>
    public void SendDataToAndroid(string msg)
	{
		sb.Append("Send:" + msg + "\n");

		if (Application.platform == RuntimePlatform.Android)
		{
			// Builds the Java class name from the app's package name and calls its static
			// translate method with the text and the target code.
			new AndroidJavaClass(AVAppConstants.AndroidPackageName + ".Translation").CallStatic("translate", msg, targetLang);
		}
		else
		{
			Debug.Log("SendDataToAndroid" + msg);
		}
		// Cleared after the send so the coroutine's WaitUntil blocks until a reply sets it again.
		BoolManager.TransFnish = false;
	}

	bool IsTranslateFinish()
    {
        return BoolManager.TransFnish;
    }

	/// <summary>
	/// Treats msg as the answer to the most recent request: the reply is stored under currentKey
	/// whatever text it actually belongs to.
	/// </summary>
	public void ReceiveFromAndroid(string msg)
	{
		sb.Append("Receive:" + msg + "\n");
		// The indexer adds the key or replaces an earlier reply for it.
		dic_all_gameTexts[currentKey] = msg;
		// Persists the reply so later launches can serve it before re-translation.
		PlayerPrefs.SetString(currentKey,msg);
		// Releases the coroutine to send the next entry.
		BoolManager.TransFnish = true;
		Debug.Log("ReceiveFromAndroid: " + msg);
	}
}
