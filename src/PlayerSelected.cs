/*
 * Builds both fighters for a fight scene from values saved in PlayerPrefs. Awake reads "LastScene"
 * to pick which saved profile becomes fighter 1, updates league or playoff counters for some
 * scenes, and then builds the enemy as fighter 2, all through PowerFunc. PowerFunc keeps one body
 * mesh and applies cloth, skin, normal map, hair, beard, height, fight style and special moves. It
 * then hands six numbers to PlayerStats or AIPlayerStats, which turn them into damage, life,
 * energy, dodge and block values on the fighters' components. PlayerStats stores the player's
 * Defense in a field that AIPlayerStats reads later, and ColorSwitchFunc passes colours through
 * the ColorSwitchString and HairColorSetup fields.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects StartScript and RoundPoints on the same GameObject, since PowerFunc and the stat methods
/// call GetComponent on this object for them without a target.
/// </summary>
public class PlayerSelected : MonoBehaviour {
	public float[] PowerF;
	/// <summary>
	/// Index 0 stands for "no hair": a saved hair value of 0 activates nothing, and the clean-up
	/// loops start at 1, so element 0 is never destroyed. Entries may be null, which the
	/// deactivation loops check for.
	/// </summary>
	public GameObject[] Player1Hair;
	public GameObject[] Player2Hair;
	
	/// <summary>
	/// Same indexing as the hair arrays: 0 means no beard, and when no beard is chosen only
	/// elements 1 and 2 are destroyed.
	/// </summary>
	public GameObject[] Player1Beard;
	public GameObject[] Player2Beard;
	/// <summary>
	/// Only the entry at the chosen mesh index survives; every other entry is destroyed, or just
	/// deactivated for the enemy in scene 50.
	/// </summary>
	public GameObject[] PLayer1Meshs;
	/// <summary>
	/// SetTexture writes straight into these Material objects, so the change shows on every
	/// renderer that uses them.
	/// </summary>
	public Material Player1Cloth;
	public Material Player1Body;
	public GameObject[] PLayer2Meshs;
	public Material Player2Cloth;
	public Material Player2Body;
	/// <summary>
	/// Player1 must carry InputScript, HealthScript and MotionPlayer; Player2 additionally needs an
	/// Animator and an AI component, both used when the enemy is built.
	/// </summary>
	public GameObject Player1;
	public GameObject Player2;
	public Text Player1Name;
	public Text Player2Name;
	int Player1Selected;
	int Player2Selected;

	public int NoMyCharacterInt;
	public GameObject WinBoard;
	public Image Player1Flag;
	public Image Player2Flag;

	/// <summary>
	/// One of these two objects is chosen by the "HardCore" flag in scene 50; whichever is chosen
	/// must have a StandUpChallange component.
	/// </summary>
	public GameObject HardCoreChallangeGO;
	public GameObject StandUpChallangeGO;

	/// <summary>
	/// Assigned only in the scene 50 branch of Awake.
	/// </summary>
	GameObject ChallangeGO;
	
	void Awake()
	{
		// PlayerPrefs returns 0 for a missing key, and 0 matches no branch below, so in that case
		// neither fighter is built.
		int LastScene = PlayerPrefs.GetInt("LastScene");
		
		Debug.Log("LastScene = " + LastScene);
		Debug.Log(PlayerPrefs.GetString("Player1Surname"));
		Debug.Log("YourFighter = " + PlayerPrefs.GetInt("YourFighter"));

		// LastScene picks which saved profile fills slot 1: code 99 reads the "Player..." keys of
		// your own fighter, code 101 reads the "Player1..." keys of a selected fighter. The enemy
		// is always built second, after the player, so AIPlayerStats can apply each fighter's
		// Defense to the other's damage.
		if (LastScene == 1) {
			// A YourFighter value other than 0 or 1 builds no fighter 1 here, but the enemy is
			// still built.
			if (PlayerPrefs.GetInt ("YourFighter") == 0) {
				PowerFunc (101,true);
			}
			if (PlayerPrefs.GetInt ("YourFighter") == 1) {
				PowerFunc (99,true);
			}
			PowerFunc (100,false);			//create enemy
		}
		if (LastScene == 2) {				//player selected
			// The value 1000 selects your own fighter (code 99); any other value builds the saved
			// "Player1" profile (code 101).
			if (PlayerPrefs.GetInt("TOURNAMENTPLAYER") == 1000) {
				PowerFunc(99,true);
			}
			else {
				PowerFunc(101,true);
			}
			PowerFunc(100,false);
		}
		if (LastScene == 10) {					//Player Created
			PowerFunc(99,true);
			PowerFunc(100,false);
		}
		if (LastScene == 15) {				//player selected league
			if (PlayerPrefs.GetInt("LeaguePlayer") == 1000) {
				PowerFunc(99,true);
			}
			else {
				PowerFunc(101,true);
			}
			PowerFunc(100,false);
			
			// Each entry into a league fight adds one day and marks the league as started, so the
			// saved day count matches the number of league fights entered.
			int GameDays = PlayerPrefs.GetInt("GameDays");
			GameDays+=1;
			PlayerPrefs.SetInt("LeagueGameStarted",1);
				
			PlayerPrefs.SetInt("GameDays",GameDays);
				
		}
		if (LastScene == 16) {				//player selected league
			if (PlayerPrefs.GetInt("LeaguePlayer") == 1000) {
				PowerFunc(99,true);
			}
			else {
				PowerFunc(101,true);
			}
			PowerFunc(100,false);
			
			// Each playoff fight advances the stage by one and resets the playoff win flag to 0.
			int PlayOFFStage = PlayerPrefs.GetInt("PlayOFFStage");
			PlayOFFStage+=1;
				
				PlayerPrefs.SetInt("PlayOFFStage", PlayOFFStage);
				PlayerPrefs.SetInt("WinPlayOFFS", 0);
				
		}
		if (LastScene == 50) {
			if (PlayerPrefs.GetInt("StandUpPlayer") == 1000) {
				PowerFunc(99,true);
			}
			else {
				PowerFunc(101,true);
			}
			
			// The saved stage is used as an index into EasyFighters, so it must be below that
			// list's current count.
			int EasyFightNum = PlayerPrefs.GetInt("StandUpChallangeStage0");
			
			
			if (PlayerPrefs.GetInt("HardCore") == 1) {
				ChallangeGO = HardCoreChallangeGO;
			}
			else {
				ChallangeGO = StandUpChallangeGO;
			}
			
			
			// The chosen challenge fighter starts its fight before the enemy is built below, and
			// is then removed from EasyFighters at the same index.
			ChallangeGO.GetComponent<StandUpChallange>().EasyFighters[EasyFightNum].GetComponent<CareerFighter>().StartCareerFight(false,true);
			ChallangeGO.GetComponent<StandUpChallange>().EasyFighters.RemoveAt(PlayerPrefs.GetInt("StandUpChallangeStage0"));
			
			PowerFunc(100,false);
			//enemy
		}
	}
	
	/// <summary>
	/// PowerInt picks the profile: 101 reads the "Player1..." keys, 100 reads the "Enemy..." keys,
	/// and 99 reads your own fighter's keys. Each case only does its work when Player1Bool matches
	/// its slot (true for 101 and 99, false for 100); a mismatch does nothing, and any other code
	/// only prints a message.
	/// </summary>
	public void PowerFunc(int PowerInt, bool Player1Bool)
	{
		switch (PowerInt) {
		case 101:
			{			//PLAYER
				// This overlay reset runs before the Player1Bool check, so it happens even when
				// case 101 is called with false.
				Player1Body.SetTexture("_Overlay",  Resources.Load("Cuts/MidCut0") as Texture);
				
				Debug.Log("CREATE FIGHTER");
				int LastScene = PlayerPrefs.GetInt("LastScene");
					
					// Used as an index into PLayer1Meshs below, so it must be within that array's
					// length.
					int Player1MeshInt  = PlayerPrefs.GetInt("Player1MeshInt");
					
					if (Player1Bool == true) {
					Debug.Log("CREATE PLAYER");
					
					// The four style flags are checked in order, so if several are 1 the last
					// match wins; if none is 1, StartScript's stance values are left as they were.
					if (PlayerPrefs.GetInt("Player1StandardStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 0;
						GetComponent<StartScript>().Player1IdleStancesFloat = 0.3f;
					}
					if (PlayerPrefs.GetInt("Player1BoxerStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 1;
						GetComponent<StartScript>().Player1IdleStancesFloat = 0.5f;
					}
					if (PlayerPrefs.GetInt("Player1KickBoxerStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 0;
						GetComponent<StartScript>().Player1IdleStancesFloat = 0;
					}
					if (PlayerPrefs.GetInt("Player1MaoThaiStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 0;
						GetComponent<StartScript>().Player1IdleStancesFloat = 1;
					}
					
					// SpecialKicksLength takes the saved count and the loop appends that many
					// saved move ids. Add keeps any entries already in the list.
					Player1.GetComponent<InputScript>().SpecialKicksLength = PlayerPrefs.GetInt("Player1SpecialAttackLength");
					for (int i = 0; i < PlayerPrefs.GetInt("Player1SpecialAttackLength"); i++) {
						Player1.GetComponent<InputScript>().SpecialKicks.Add(PlayerPrefs.GetInt("Player1SpecialAttack"+i));
					}
					
					// Keeps the selected body mesh active and destroys the rest. The kept mesh is
					// then handed to MotionPlayer and HealthScript, so both work on the same
					// visible body.
					for (int i = 0; i < PLayer1Meshs.Length; i++) {
						if (i == Player1MeshInt ) {
							PLayer1Meshs[Player1MeshInt].SetActive(true);
						}
						else {
							Destroy(PLayer1Meshs[i]);
						}
					}
					Player1.GetComponent<MotionPlayer>().PlayerMesh = PLayer1Meshs[Player1MeshInt];			//aligning mesh with motion
					Player1.GetComponent<HealthScript>().PlayerMesh = PLayer1Meshs[Player1MeshInt];
					
					// The same surname is shown in three places: the fighter label, the win board
					// and the round points display.
					Player1Name.text = PlayerPrefs.GetString("Player1Surname");
					WinBoard.GetComponent<WinBoard>().NamePlayer1.text = Player1Name.text;
					
					// The sprite path is "Flags/" plus the saved country name; if no such resource
					// exists, Resources.Load returns null and the flag is left without a sprite.
					Player1Flag.sprite = Resources.Load<Sprite> ("Flags/" + PlayerPrefs.GetString("Player1CountryName"));
					GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("Player1Surname");
					
					string ClothSwitcher = PlayerPrefs.GetString("Player1Cloth");
					
					// The `as Texture` cast yields null if the cloth resource is missing, and that
					// null is then set as the main texture.
					Texture ClothText = Resources.Load("Cloth/" + ClothSwitcher) as Texture;
					
					Player1Cloth.SetTexture("_MainTex", ClothText);
					
					// The normal map depends on fat. Below 50 it uses the saved definition, with 0
					// raised to 1, so fat 30 with definition 0 loads "Normals/BodyNormal1". Fat 50
					// or more always loads BodyNormal4.
					if (PlayerPrefs.GetFloat("Player1Fat") < 50) {
						int NormalInt = PlayerPrefs.GetInt("Player1Definition");
						if (NormalInt == 0) {
							NormalInt = 1;
						}
						Texture TextNormal = Resources.Load("Normals/BodyNormal" + NormalInt) as Texture;
						Player1Body.SetTexture("_NormalMap", TextNormal);
					}
					else {
						Texture TextNormal = Resources.Load("Normals/BodyNormal4") as Texture;
						Player1Body.SetTexture("_NormalMap", TextNormal);
					}
					
					Player1Body.SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("Player1Skin")) as Texture);
					
					// ColorSwitchFunc reads ColorSwitchString and writes HairColorSetup, so the
					// string must be set right before each call.
					ColorSwitchString = PlayerPrefs.GetString("Player1HairColor");
					ColorSwitchFunc();
					
					// Every hair and beard object is hidden first, so only the one selected below
					// becomes visible.
					for(int i =0; i<Player1Hair.Length; i++){
						if(Player1Hair[i]!=null){
							Player1Hair[i].SetActive(false);
						}
					}
					
					for(int i =0; i<Player1Beard.Length; i++){
						if(Player1Beard[i]!=null){
							Player1Beard[i].SetActive(false);
						}
					}
					
					
					// Player1Hair is indexed by the saved value, so it must be below the array
					// length.
					if (PlayerPrefs.GetInt("Player1Hair") != 0) {
						Player1Hair[PlayerPrefs.GetInt("Player1Hair")].SetActive(true);
						Debug.Log("HAIR ENEMY: " + PlayerPrefs.GetInt("PlayerHair"));
						// Hair style 25 keeps its own material colour; every other style is
						// tinted. Renderer.materials gives this renderer its own material copies,
						// so the tint does not spread to other objects.
						if (PlayerPrefs.GetInt("Player1Hair") != 25) {
							Player1Hair[PlayerPrefs.GetInt("Player1Hair")].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
						}

						// Destroys every inactive hair object from index 1 up. In scene 50 they
						// are only left inactive, so the objects stay in the scene.
						if (LastScene != 50) {
							for (int i = 1; i < Player1Hair.Length; i++) {
								if (Player1Hair [i].activeSelf == false) {
									Destroy (Player1Hair [i]);
								}
							}
						}
					} else if (LastScene != 50) {
						for (int i = 1; i < Player1Hair.Length; i++) {
							if (Player1Hair [i].activeSelf == false) {
								Destroy (Player1Hair [i]);
							}
						}
					}
					
					
					// Only the Y scale comes from the saved height; the other two axes are taken
					// from the current X scale.
					Player1.transform.localScale = new Vector3 (Player1.transform.localScale.x, PlayerPrefs.GetFloat("Player1Height"), Player1.transform.localScale.x);
					GetComponent<StartScript>().Player1YScale = PlayerPrefs.GetFloat("Player1Height");
					
					// Blend shapes 5 to 8 (fat, muscle, slim, short length) are set only when mesh
					// 0 is the chosen mesh.
					if(Player1MeshInt == 0){
						PLayer1Meshs[Player1MeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5,PlayerPrefs.GetFloat ("Player1Fat"));
						PLayer1Meshs[Player1MeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6,PlayerPrefs.GetFloat ("Player1Muscle"));
						PLayer1Meshs[Player1MeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7,PlayerPrefs.GetFloat ("Player1Slim"));
						PLayer1Meshs[Player1MeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8,PlayerPrefs.GetFloat ("Player1ShortLength"));
					}
					
					
					// The beard colour is loaded after the hair has already been tinted, because
					// ColorSwitchFunc overwrites HairColorSetup.
					if(PlayerPrefs.GetInt ("Player1Beard") != 0){
						Player1Beard[PlayerPrefs.GetInt ("Player1Beard")].SetActive(true);
						
						ColorSwitchString = PlayerPrefs.GetString("Player1BeardColor");
						ColorSwitchFunc();
						
						Player1Beard[PlayerPrefs.GetInt ("Player1Beard")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
					}
					else {
						// With no beard, case 101 destroys beards 1 and 2 in every scene, while
						// cases 100 and 99 skip this in scene 50.
						Destroy(Player1Beard[1]);
						Destroy(Player1Beard[2]);
						
					}
					
					// The argument order is Power, Health, Defense, Stamina, Speed and
					// PunchesOrKicks, and it must match the PlayerStats parameters.
					PlayerStats(PlayerPrefs.GetFloat ("Player1Power"),
					            PlayerPrefs.GetFloat ("Player1Health"),
					            PlayerPrefs.GetFloat ("Player1Defense"),
					            PlayerPrefs.GetFloat ("Player1Stamina"),
					            PlayerPrefs.GetFloat ("Player1Speed"),
					            PlayerPrefs.GetFloat ("Player1PunchesOrKicks"));
					
				}
				
				
				
				break;
			}
		case 100://ENEMY
			{
				// Unlike the player cases, the enemy's stance is also pushed straight into its
				// Animator as "Stances" and "IdleStances", besides being stored on StartScript.
				if (Player1Bool == false) {			//ENEMY
					if (PlayerPrefs.GetInt("EnemyStandardStyle") == 1) {
						GetComponent<StartScript>().Player2StanceFloat = 0;
						GetComponent<StartScript>().Player2IdleStancesFloat = 0.3f;
						Player2.GetComponent<Animator>().SetFloat("Stances", 0);
						Player2.GetComponent<Animator>().SetFloat("IdleStances", 0.3f);
					}
					if (PlayerPrefs.GetInt("EnemyBoxerStyle") == 1) {
						GetComponent<StartScript>().Player2StanceFloat = 1;
						GetComponent<StartScript>().Player2IdleStancesFloat = 0.5f;
						Player2.GetComponent<Animator>().SetFloat("Stances", 1);
						Player2.GetComponent<Animator>().SetFloat("IdleStances", 0.5f);
					}
					if (PlayerPrefs.GetInt("EnemyKickBoxerStyle") == 1) {
						GetComponent<StartScript>().Player2StanceFloat = 0;
						GetComponent<StartScript>().Player2IdleStancesFloat = 0;
						Player2.GetComponent<Animator>().SetFloat("Stances", 0);
						Player2.GetComponent<Animator>().SetFloat("IdleStances", 0);
					}
					if (PlayerPrefs.GetInt("EnemyMaoThaiStyle") == 1) {
						GetComponent<StartScript>().Player2StanceFloat = 0;
						GetComponent<StartScript>().Player2IdleStancesFloat = 1;
						Player2.GetComponent<Animator>().SetFloat("Stances", 0);
						Player2.GetComponent<Animator>().SetFloat("IdleStances", 1);
					}
					
					// Appends to the enemy's existing SpecialKicks list, the same way case 101
					// does.
					Player2.GetComponent<InputScript>().SpecialKicksLength = PlayerPrefs.GetInt("EnemySpecialAttackLength");
					for (int i = 0; i < PlayerPrefs.GetInt("EnemySpecialAttackLength"); i++) {
						Player2.GetComponent<InputScript>().SpecialKicks.Add(PlayerPrefs.GetInt("EnemySpecialAttack"+i));
					}
					
					Player2Body.SetTexture("_Overlay",  Resources.Load("Cuts/MidCut0") as Texture);
					
					Debug.Log("CREATE ENEMY");
					
					int EnemyMeshInt  = PlayerPrefs.GetInt("EnemyMeshInt");
					
					int LastScene = PlayerPrefs.GetInt("LastScene");
					
					// Height is applied here, before the mesh loop, whereas the player cases apply
					// it later; both forms copy the X scale into Z.
					Player2.transform.localScale = new Vector3 (Player2.transform.localScale.x, PlayerPrefs.GetFloat("EnemyHeight"), Player2.transform.localScale.x);
					
					GetComponent<StartScript>().Player2YScale = PlayerPrefs.GetFloat("EnemyHeight");
					
					// Outside scene 50 the unused enemy meshes are destroyed. In scene 50 they are
					// only deactivated, so they still exist and can be switched on again.
					for (int i = 0; i < PLayer2Meshs.Length; i++) {
						if (i == EnemyMeshInt ) {
							PLayer2Meshs[EnemyMeshInt].SetActive(true);
						}
						else {
							if (LastScene != 50) {
								Destroy(PLayer2Meshs[i]);
							}
							else {
								PLayer2Meshs[i].SetActive(false);
							}
						}
					}
					Player2.GetComponent<MotionPlayer>().PlayerMesh = PLayer2Meshs[EnemyMeshInt];
					Player2.GetComponent<HealthScript>().PlayerMesh = PLayer2Meshs[EnemyMeshInt];
					
					Player2Name.text = PlayerPrefs.GetString("EnemySurname");
					WinBoard.GetComponent<WinBoard>().NamePlayer2.text = Player2Name.text;
					
					Player2Flag.sprite = Resources.Load<Sprite>("Flags/" + PlayerPrefs.GetString("EnemyCountryName"));
					GetComponent<RoundPoints>().Player2Name.text = PlayerPrefs.GetString("EnemySurname");
					
					string ClothSwitcher = PlayerPrefs.GetString("EnemyCloth");
					
					Texture ClothText = Resources.Load("Cloth/" + ClothSwitcher) as Texture;
					
					Player2Cloth.SetTexture("_MainTex", ClothText);
					
					// Uses the same rule as the player: fat under 50 picks "BodyNormal" plus the
					// definition (0 becomes 1), otherwise BodyNormal4.
					if (PlayerPrefs.GetFloat("EnemyFat") < 50) {
						int NormalInt = PlayerPrefs.GetInt("EnemyDefinition");
						if (NormalInt == 0) {
							NormalInt = 1;
						}
						Texture TextNormal = Resources.Load("Normals/BodyNormal" + NormalInt) as Texture;
						Player2Body.SetTexture("_NormalMap", TextNormal);
					}
					else {
						Texture TextNormal = Resources.Load("Normals/BodyNormal4") as Texture;
						Player2Body.SetTexture("_NormalMap", TextNormal);
					}
					
					Player2Body.SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("EnemySkin")) as Texture);
					
					// Sets HairColorSetup for the enemy's hair; the beard block further down
					// replaces it with the beard colour.
					ColorSwitchString = PlayerPrefs.GetString("EnemyHairColor");
					ColorSwitchFunc();
					
					for(int i =0; i<Player2Hair.Length; i++){
						if(Player2Hair[i]!=null){
							Player2Hair[i].SetActive(false);
						}
					}
					
					for(int i =0; i<Player2Beard.Length; i++){
						if(Player2Beard[i]!=null){
							Player2Beard[i].SetActive(false);
						}
					}
					
					
					// The enemy hair index must be below Player2Hair.Length; style 25 again keeps
					// its own colour.
					if (PlayerPrefs.GetInt("EnemyHair") != 0) {			//HAS HAIR
						Debug.Log(PlayerPrefs.GetInt("EnemyHair"));
						Player2Hair[PlayerPrefs.GetInt("EnemyHair")].SetActive(true);
						if (PlayerPrefs.GetInt("EnemyHair") != 25) {
							Player2Hair[PlayerPrefs.GetInt("EnemyHair")].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
						}

						if (LastScene != 50) {
							for (int i = 1; i < Player2Hair.Length; i++) {
								if (Player2Hair [i].activeSelf == false) {
									Destroy (Player2Hair [i]);
								}
							}
						}
					} else if (LastScene != 50) {
						for (int i = 1; i < Player2Hair.Length; i++) {
							if (Player2Hair [i].activeSelf == false) {
								Destroy (Player2Hair [i]);
							}
						}
					}
					
					
					
					// Body-shape blend shapes are applied only to enemy mesh 0.
					if(EnemyMeshInt == 0){
						PLayer2Meshs[EnemyMeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5,PlayerPrefs.GetFloat ("EnemyFat"));
						PLayer2Meshs[EnemyMeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6,PlayerPrefs.GetFloat ("EnemyMuscle"));
						PLayer2Meshs[EnemyMeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7,PlayerPrefs.GetFloat ("EnemySlim"));
						PLayer2Meshs[EnemyMeshInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8,PlayerPrefs.GetFloat ("EnemyShortLength"));
					}
					
					
					
					
					// A non-zero beard index activates and tints that beard. With no beard, beards
					// 1 and 2 are destroyed unless this is scene 50.
					if(PlayerPrefs.GetInt ("EnemyBeard") != 0){
						Player2Beard[PlayerPrefs.GetInt ("EnemyBeard")].SetActive(true);
						
						ColorSwitchString = PlayerPrefs.GetString("EnemyBeardColor");
						ColorSwitchFunc();
						
						Player2Beard[PlayerPrefs.GetInt ("EnemyBeard")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
					}
					else if (LastScene != 50) {
						Destroy(Player2Beard[1]);
						Destroy(Player2Beard[2]);
						
					}
					
					
					// The enemy's numbers go through AIPlayerStats, which also reads the
					// PlayerDefense field set earlier by PlayerStats.
					AIPlayerStats(PlayerPrefs.GetFloat ("EnemyPower"),
					              PlayerPrefs.GetFloat ("EnemyHealth"),
					              PlayerPrefs.GetFloat ("EnemyDefense"),
					              PlayerPrefs.GetFloat ("EnemyStamina"),
					              PlayerPrefs.GetFloat ("EnemySpeed"),
					              PlayerPrefs.GetFloat ("EnemyPunchesOrKicks"));
					
				}
				
				break;
			}
		case 99:
			{					//YOU
				// Your own fighter reads keys without the "1" suffix ("PlayerBoxerStyle",
				// "PlayerPower" and so on). Later style flags override earlier ones, as in case
				// 101.
				if (Player1Bool == true) {
					if (PlayerPrefs.GetInt("PlayerStandardStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 0;
						GetComponent<StartScript>().Player1IdleStancesFloat = 0.3f;
					}
					if (PlayerPrefs.GetInt("PlayerBoxerStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 1;
						GetComponent<StartScript>().Player1IdleStancesFloat = 0.5f;
					}
					if (PlayerPrefs.GetInt("PlayerKickBoxerStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 0;
						GetComponent<StartScript>().Player1IdleStancesFloat = 0;
					}
					if (PlayerPrefs.GetInt("PlayerMaoThaiStyle") == 1) {
						GetComponent<StartScript>().Player1StanceFloat = 0;
						GetComponent<StartScript>().Player1IdleStancesFloat = 1;
					}


					// With no saved moves, the default set is the ids 1 to 7.
					if (PlayerPrefs.GetInt("PlayerSpecialAttackLength") == 0) {							//there's no moves selected, give default
						Player1.GetComponent<InputScript>().SpecialKicksLength = 7;
						for (int i = 0; i < 7; i++) {
							Player1.GetComponent<InputScript>().SpecialKicks.Add(i+1);
						}
					}
					else {
						Player1.GetComponent<InputScript>().SpecialKicksLength = PlayerPrefs.GetInt("PlayerSpecialAttackLength");
						for (int i = 0; i < PlayerPrefs.GetInt("PlayerSpecialAttackLength"); i++) {
							Player1.GetComponent<InputScript>().SpecialKicks.Add(PlayerPrefs.GetInt("PlayerSpecialAttack"+i));
						}
					}

					// Each upgrade level adds 5%: REGULARKICKS = 3 gives 1 + 3 * 5 / 100 = 1.15.
					// The float literals keep the division from being integer division.
					Player1.GetComponent<InputScript>().RegulartKicksExtraDmg = 1 + PlayerPrefs.GetInt("REGULARKICKS") * 5f / 100f;
					// The saved upgrade level is passed on unchanged as an integer.
					Player1.GetComponent<InputScript>().HardKicksFastReload = PlayerPrefs.GetInt("HARDKICKS");
					Player1.GetComponent<InputScript>().PunchesExtraDmg = 1 + PlayerPrefs.GetInt("HARDPUNCHES") * 5f / 100f;

					Player1Body.SetTexture("_Overlay",  Resources.Load("Cuts/MidCut0") as Texture);
					
					Debug.Log("CREATE YOUR FIGHTER");
					
					int LastScene = PlayerPrefs.GetInt("LastScene");
					
					// Your own fighter always uses mesh 0, so the blend shapes below always have a
					// SkinnedMeshRenderer to work on.
					int YourFighterInt  = 0;
					for (int i = 0; i < PLayer1Meshs.Length; i++) {
						if (i == YourFighterInt ) {
							PLayer1Meshs[YourFighterInt].SetActive(true);
						}
						else {
							Destroy(PLayer1Meshs[i]);
						}
					}
					Player1.GetComponent<MotionPlayer>().PlayerMesh = PLayer1Meshs[YourFighterInt];			//aligning mesh with motion
					Player1.GetComponent<HealthScript>().PlayerMesh = PLayer1Meshs[YourFighterInt];
					
					// This profile stores its name under "PlayerSurName" and its country under
					// "CountryName", different keys from the Player1 profile.
					Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
					WinBoard.GetComponent<WinBoard>().NamePlayer1.text = Player1Name.text;
					
					Player1Flag.sprite = Resources.Load<Sprite> ("Flags/" + PlayerPrefs.GetString("CountryName"));
					GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
					
					// A tattoo value of 0 is raised to 1, so "Tattoos/Tattoo1" is loaded when
					// nothing was saved; the tattoo goes into the second overlay slot.
					int TatSwitcher = PlayerPrefs.GetInt("Tattoos");
					
					if (TatSwitcher == 0) {
						TatSwitcher = 1;
					}
					
					Texture TattooText = Resources.Load("Tattoos/Tattoo" + TatSwitcher) as Texture;
					
					Player1Body.SetTexture("_Overlay2", TattooText);
					
					
					
					string ClothSwitcher = PlayerPrefs.GetString("Cloth");
					
					// An empty or missing cloth key falls back to "Cloth1".
					if (ClothSwitcher == string.Empty) {
						ClothSwitcher = "Cloth1"  ;
					}
					
					Texture ClothText = Resources.Load("Cloth/" + ClothSwitcher) as Texture;
					
					Player1Cloth.SetTexture("_MainTex", ClothText);
					
					// Same fat threshold as the other cases, but it reads "BodyFat" and "Normals".
					if (PlayerPrefs.GetFloat ("BodyFat") < 50) {
						int NormalInt = PlayerPrefs.GetInt("Normals");
						if (NormalInt == 0) {
							NormalInt = 1;
						}
						Texture TextNormal = Resources.Load("Normals/BodyNormal"+ NormalInt) as Texture;
						Player1Body.SetTexture("_NormalMap", TextNormal);
						Debug.Log("Normal");
					}
					else {
						Texture TextNormal = Resources.Load("Normals/BodyNormal4") as Texture;
						Player1Body.SetTexture("_NormalMap", TextNormal);
					}
					
					// The skin is chosen by number, "Skins/Skin" plus the saved int; the other
					// profiles store a skin name instead.
					Player1Body.SetTexture("_DiffuseBase", Resources.Load("Skins/Skin"+ PlayerPrefs.GetInt("Skins")) as Texture);
					
					// The colour is saved as an int and turned into text, so it matches the
					// numeric cases "1" to "11". A saved 0 hits the default case, which leaves the
					// previous colour in place.
					ColorSwitchString = PlayerPrefs.GetInt("HairColor").ToString();
					ColorSwitchFunc();
					
					for(int i =0; i<Player1Hair.Length; i++){
						if(Player1Hair[i]!=null){
							Player1Hair[i].SetActive(false);
						}
					}

					for(int i =0; i<Player1Beard.Length; i++){
						if(Player1Beard[i]!=null){
							Player1Beard[i].SetActive(false);
						}
					}

					
					// Unlike the other profiles, every chosen hair style is tinted here, with no
					// exception for style 25.
					if (PlayerPrefs.GetInt("HairStyle") != 0) {
						Player1Hair[PlayerPrefs.GetInt("HairStyle")].SetActive(true);
						Player1Hair[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor ("_Color", HairColorSetup);
						
						if (LastScene != 50) {
							for (int i = 1; i < Player1Hair.Length; i++) {
								if (Player1Hair [i].activeSelf == false) {
									Destroy (Player1Hair[i]);
								}
							}
						}
					}
					else if (LastScene != 50) {
						for (int i = 1; i < Player1Hair.Length; i++) {
							if (Player1Hair[i].activeSelf == false) {
								Destroy (Player1Hair[i]);
							}
						}
					}
					
					// Blend shapes are always applied, because the mesh index above is fixed at 0.
					PLayer1Meshs[YourFighterInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat ("BodyFat"));
					PLayer1Meshs[YourFighterInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat ("BodyMuscle"));
					PLayer1Meshs[YourFighterInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat ("BodySlim"));
					PLayer1Meshs[YourFighterInt].GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(8, PlayerPrefs.GetFloat ("ShortLength"));
					
					if(PlayerPrefs.GetInt ("BeardStyle") != 0){
						Player1Beard[PlayerPrefs.GetInt ("BeardStyle")].SetActive(true);
						ColorSwitchString = PlayerPrefs.GetInt("BeardColor").ToString();
						ColorSwitchFunc();
						Player1Beard[PlayerPrefs.GetInt ("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
					}
					else if (LastScene != 50) {
						Destroy(Player1Beard[1]);
						Destroy(Player1Beard[2]);
						
					}

					float MyHeight;

					// A missing or zero height falls back to 0.9875, and the same value goes to
					// StartScript and to the transform.
					if (PlayerPrefs.GetFloat("PlayerHeight") == 0) {
						MyHeight = 0.9875f;
						GetComponent<StartScript>().Player1YScale = MyHeight;
					}
					else {
						MyHeight = PlayerPrefs.GetFloat("PlayerHeight");
						GetComponent<StartScript>().Player1YScale = MyHeight;
					}
					
					
					// X and Z are reset to 1 here, instead of being copied from the current scale.
					Player1.transform.localScale = new Vector3(1, MyHeight, 1);
					
					PlayerStats(PlayerPrefs.GetFloat ("PlayerPower"),
					            PlayerPrefs.GetFloat ("PlayerHealth"),
					            PlayerPrefs.GetFloat ("PlayerDefense"),
					            PlayerPrefs.GetFloat ("PlayerStamina"),
					            PlayerPrefs.GetFloat ("PlayerSpeed"),
					            PlayerPrefs.GetFloat ("PlayerPunchesOrKicks"));
					

				}
				break;
			}
			
			// Reached only for codes other than 99, 100 and 101; nothing is built.
			default: 
			print ("Incorrect Int!");
			break;
		}
	}
	
	/// <summary>
	/// Turns the six base numbers into fighter 1's combat values. Scene 10 also applies the upgrade
	/// levels; every other scene uses the scene multiplier MoreDmg.
	/// </summary>
	void PlayerStats(float Power, float LifeP, float Defense, float Stamina, float Speed, float PuncheOrKicks) {			//PLAYER STATS
		
		int LastScene = PlayerPrefs.GetInt("LastScene");
		
		
		if (LastScene == 10) {
			// BoostUsable is halved into a percent, so 20 gives 10, which multiplies every value
			// by 1.1. A saved 0 leaves the values unchanged.
			float PowerBoost = PlayerPrefs.GetInt("BoostUsable")/2f;
			
			// Each upgrade level is worth 2.5%, so LIFE = 4 gives a factor of 1.1.
			float LifeBoost = PlayerPrefs.GetInt("LIFE") * 2.5f;
			
			// Damage is scaled by the LIFE upgrade too, not by a separate damage key.
			float DamageBoost = LifeBoost;
			
			
			float StaminaBoost = PlayerPrefs.GetInt("STAMINA") * 2.5f;
			
			float SpeedBoost = PlayerPrefs.GetInt("SPEED") * 2.5f;
			
			float DefenseBoost = PlayerPrefs.GetInt("DEFENSE") * 2.5f;
			
			
			// The sign of PuncheOrKicks sets the lean. Zero or negative favours punches, positive
			// favours kicks. Example: Power 50, Speed 90, no boosts gives a base of 65 * 0.9 * 0.5
			// = 29.25; with -0.2, punches get 29.25 * 1.2 = 35.1 and kicks 29.25 * 0.8 = 23.4.
			if (PuncheOrKicks <= 0) {
				PuncheOrKicks *= -1;
				
				Player1.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 + (DamageBoost/100)) * (1 + PuncheOrKicks) ;
				Player1.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 + (DamageBoost/100)) * (1 - PuncheOrKicks) ;
			}
			else {
				Player1.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 + (DamageBoost/100)) * (1 - PuncheOrKicks) ;
				Player1.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 + (DamageBoost/100)) * (1 + PuncheOrKicks) ;
			}
			
			// Here LIFE scales life, STAMINA scales both starting energy and regeneration, SPEED
			// scales both dodge values, and DEFENSE scales DefenseF; BoostUsable scales them all.
			Player1.GetComponent<HealthScript>().lifePercentage = LifeP  * (1 + PowerBoost/100) * (1 + (LifeBoost/100)) ;
			// Stamina 52.5 gives 70 + 30 = 100 before any boosts.
			Player1.GetComponent<HealthScript>().StartEnergy = (70 + Stamina / 1.75f) * (1 + PowerBoost/100) * (1 + (StaminaBoost/100)) ;									 //70% to 100
			Player1.GetComponent<HealthScript>().energyRegen = (7 + (Stamina / 50.0f)) * (1 + PowerBoost/100) * (1 + (StaminaBoost/100))  ; 								//7% to 9%
			// The same dodge value goes to InputScript and to HealthScript's starting dodge, so
			// Speed 100 gives 55 in both places.
			Player1.GetComponent<InputScript>().DodgeChance = (Speed * 0.55f) * (1 + PowerBoost/100) * (1 + (SpeedBoost/100))   ;
			Player1.GetComponent<HealthScript>().StartDodgeChance = (Speed * 0.55f) * (1 + PowerBoost/100) * (1 + (SpeedBoost/100)) ;
			Player1.GetComponent<HealthScript>().DefenseF = (Defense) * (1 + PowerBoost/100) * (1 + (DefenseBoost/100));
		}
		else {
			
			// In scene 50 the player's damage is multiplied by 4; the enemy gets 3.5 in
			// AIPlayerStats.
			if (LastScene == 50) {
				MoreDmg = 4f;
			}
			else {
				MoreDmg = 1f;
			}
			
			float PowerBoost = PlayerPrefs.GetInt("BoostUsable")/2f;
			
			if (PuncheOrKicks <= 0) {
				PuncheOrKicks *= -1;
				
				Player1.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 + PuncheOrKicks) * MoreDmg;
				Player1.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 - PuncheOrKicks) * MoreDmg;
			}
			else {
				Player1.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 - PuncheOrKicks) * MoreDmg;
				Player1.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * (0.5f + Speed / 225.0f) * 0.5f * (1 + PowerBoost/100) * (1 + PuncheOrKicks) * MoreDmg;
			}
			
			
			// Outside scene 10 only BoostUsable scales life, energy, dodge and defense.
			Player1.GetComponent<HealthScript>().lifePercentage = LifeP  * (1 + PowerBoost/100) ;
			Player1.GetComponent<HealthScript>().StartEnergy = (70 + Stamina / 1.75f) * (1 + PowerBoost/100);									 //70% to 100
			Player1.GetComponent<HealthScript>().energyRegen = (7 + (Stamina / 50.0f)) * (1 + PowerBoost/100)  ; 								//7% to 9%
			Player1.GetComponent<InputScript>().DodgeChance = (Speed * 0.55f) * (1 + PowerBoost/100)  ;
			Player1.GetComponent<HealthScript>().StartDodgeChance = (Speed * 0.55f) * (1 + PowerBoost/100) ;
			Player1.GetComponent<HealthScript>().DefenseF = (Defense) * (1 + PowerBoost/100);
		}
		
		
		
		// Player2 damage is reduced by the player's Defense once AIPlayerStats has set it, since
		// Awake always builds the player before the enemy. Example: Defense 100 gives a factor of
		// 1 - 100/500 = 0.8.
		PlayerDefense = Defense;
		
		// The boost is reset after it has been applied once, so it only affects this one fight.
		PlayerPrefs.SetInt("BoostUsable", 0);
	}
	
	/// <summary>
	/// Fills in fighter 2's values from the enemy profile, sets the block chances on both sides,
	/// and finally scales both fighters' punch damage by the opposing Defense. It must run after
	/// PlayerStats, because the player's DamagePercentage and PlayerDefense are read here.
	/// </summary>
	void AIPlayerStats(float Power, float LifeP, float Defense, float Stamina, float Speed, float PuncheOrKicks) {		// AI STATS
		
		// The five stats are summed and divided by 500, so stats of 100 each give 1.0; only the
		// counter-attack chance uses this value.
		float AIStats = Power + LifeP + Defense + Stamina + Speed;
		
		AIStats /= 500;
		
		int LastScene = PlayerPrefs.GetInt("LastScene");
		
		
		if (LastScene == 10) {
			// In scene 10 the REDUCEDDAMAGE upgrade cuts enemy damage by 2.5% per level: level 4
			// gives a factor of 0.9.
			float AIReducDmg = PlayerPrefs.GetInt("REDUCEDDAMAGE") * 2.5f;

			if (PuncheOrKicks <= 0) {
				PuncheOrKicks *= -1;
				
				Player2.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 - AIReducDmg/100) * (1 + PuncheOrKicks) ;
				Player2.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 - AIReducDmg/100) * (1 - PuncheOrKicks) ;
			}
			else {
				Player2.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1- AIReducDmg/100) * (1 - PuncheOrKicks) ;
				Player2.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 - AIReducDmg/100) * (1 + PuncheOrKicks) ;
			}
			
		}
		else {
			Debug.Log("CHALLANGE LAST SCENE = " + LastScene);
			// In scene 50 the enemy's damage is multiplied by 3.5.
			if (LastScene == 50) {
				MoreDmg = 3.5f;
			}
			else {
				MoreDmg = 1;
			}
			
			if (PuncheOrKicks <= 0) {
				PuncheOrKicks *= -1;
				
				Player2.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 + PuncheOrKicks) * MoreDmg ;
				Player2.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 - PuncheOrKicks) * MoreDmg;
			}
			else {
				Player2.GetComponent<InputScript>().DamagePercentage =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 - PuncheOrKicks) * MoreDmg;
				Player2.GetComponent<InputScript>().DamagePercentageKicks =  (15 + Power) * 1 * (0.5f + Speed / 225.0f) * 0.5f * (1 + PuncheOrKicks) * MoreDmg;
			}
		}
		
		
		
		// The enemy's life is the raw stat, with no boost applied.
		Player2.GetComponent<HealthScript>().lifePercentage = LifeP  ;
		// Player2's own EnemyBlockChance is zeroed, while Player1's is set from the enemy's
		// Defense. Defense 100 gives 10 + 35 = 45, the same value the enemy starts with as its
		// block chance.
		Player2.GetComponent<InputScript>().EnemyBlockChance = 0f;
		Player2.GetComponent<InputScript>().EnemyBlockChanceBody = 0f;
		Player1.GetComponent<InputScript>().EnemyBlockChance = 10 + Defense * 0.35f  ;
		Player1.GetComponent<InputScript>().EnemyBlockChanceBody = 10 + Defense * 0.35f  ;
		Player2.GetComponent<HealthScript>().StartBlockChance = 10 + Defense * 0.35f;
		Player2.GetComponent<HealthScript>().StartBlockChanceBody = 10 + Defense * 0.35f;
		Player2.GetComponent<InputScript>().DodgeChance = Speed * 0.55f;
		Player2.GetComponent<HealthScript>().StartDodgeChance = Speed * 0.55f;
		Player2.GetComponent<HealthScript>().DefenseF = Defense;
		Player2.GetComponent<InputScript>().DefenseF = Defense;
		
		// The AI punch interval is fixed at 1.3, whatever the stats are.
		float AIIntervalDecrease = 1.3f;
		
		Player2.GetComponent<AI>().PunchInterval = AIIntervalDecrease;
		Player2.GetComponent<AI>().StartPunchInterval = AIIntervalDecrease;
		
		// Counter-attack chance is 50 plus 5 per unit of AIStats, so stats of 100 each give 55.
		CounterAttackChance = 50 + AIStats * 5f;
		Player2.GetComponent<AI>().CounterAttackChance =  CounterAttackChance; 
		Player2.GetComponent<AI>().StartCounterAttackChance =  CounterAttackChance;
		
		// The enemy's energy uses the same formulas as the player's, but without boosts.
		Player2.GetComponent<HealthScript>().StartEnergy = 70 + Stamina / 1.75f;									 //70% to 100
		Player2.GetComponent<HealthScript>().energyRegen = 7 + (Stamina / 50.0f) ; 
		
		// Only the punch value DamagePercentage is reduced by the opposing Defense; kick damage is
		// left unchanged.
		Player1.GetComponent<InputScript>().DamagePercentage = Player1.GetComponent<InputScript>().DamagePercentage * (1 - Defense / 500);
		Player2.GetComponent<InputScript>().DamagePercentage = Player2.GetComponent<InputScript>().DamagePercentage * (1 - PlayerDefense / 500);
	}
	
	
	//HAIR COLOR FUNC
	
	float CounterAttackChance;
	/// <summary>
	/// Set by PlayerStats and AIPlayerStats before they use it, so no value carries over between
	/// the two.
	/// </summary>
	float MoreDmg;
	/// <summary>
	/// Written by PlayerStats and read by AIPlayerStats to reduce the enemy's punch damage.
	/// </summary>
	float PlayerDefense;

	float moreSustain;

	int ColorSwitchInt;
	/// <summary>
	/// Input to ColorSwitchFunc; the caller sets it just before each call.
	/// </summary>
	string ColorSwitchString;
	
	/// <summary>
	/// Output of ColorSwitchFunc, read right after each call to tint hair or beard.
	/// </summary>
	Color HairColorSetup;
	
	/// <summary>
	/// Maps ColorSwitchString to HairColorSetup. It accepts either the numeric codes "1" to "11" or
	/// lower-case menu names, because profiles store colours in either form.
	/// </summary>
	public void ColorSwitchFunc() {
		
		switch (ColorSwitchString) {
		case "11":
			{
				Debug.Log("white");
				HairColorSetup = Color.white;
				break;
			}
			
		case "10":
			{
				Debug.Log("Green");
				HairColorSetup = Color.green;
				break;
			}
			
			
		case "9":
			{
				Debug.Log("Blue");
				HairColorSetup = Color.blue;
				break;
			}
			
		case "8":
			{
				Debug.Log("VIOLETTE");
				// The purple colour is given as 0 to 1 floats directly; most other custom colours
				// are written as byte values divided by 255.
				HairColorSetup = new Color (0.658f, 0, 0.75f, 255f/255);
				break;
			}
		case "7":
			{
				Debug.Log("Gray");
				HairColorSetup = new Color(182f/255, 182f/255, 182f/255, 255f/255);
				
				break;
			}
			
		case "6":
			{
				Debug.Log("Orange");
				HairColorSetup = new Color (255f/255, 120f/255, 69f/255, 255f/255);
				break;
			}
			
		case "5":
			{
				Debug.Log("Red");
				HairColorSetup = new Color(199f/255, 0, 0, 255f/255);
				break;
			}
			
		case "4":
			{
				Debug.Log("Black");
				HairColorSetup = Color.black;
				break;
			}
			
		// The three-argument Color constructor sets alpha to 1.
		case "3":
			{
				Debug.Log("Brown");
				HairColorSetup = new Color(60f/255, 28f/255, 0);
				break;
			}
			
		case "2":
			{
				Debug.Log("Blonde medium");
				HairColorSetup = new Color(171f/255, 144f/255, 95f/255, 255f/255);
				break;
			}
			
		case "1":
			{
				Debug.Log("Blonde light");
				HairColorSetup = new Color(255f/255, 233f/255, 169f/255, 255f/255);
				break;
			}
			
			
			//MENU NAMES
			
		case "white":
			{
				// Profiles that save colour names instead of numbers arrive here; each name has a
				// numbered case above.
				Debug.Log("white");
				HairColorSetup = Color.white;
				break;
			}
			
		case "green":
			{
				Debug.Log("Green");
				HairColorSetup = Color.green;
				break;
			}
			
			
		case "blue":
			{
				Debug.Log("Blue");
				HairColorSetup = Color.blue;
				break;
			}
			
		case "violette":
			{
				Debug.Log("VIOLETTE");
				HairColorSetup = new Color (0.658f, 0, 0.75f, 255f/255);
				break;
			}
		case "gray":
			{
				Debug.Log("Gray");
				HairColorSetup = new Color(129f/255, 129f/255, 129f/255, 255f/255);
				
				break;
			}
			
		case "orange":
			{
				Debug.Log("Orange");
				HairColorSetup = new Color (255f/255, 120f/255, 69f/255, 255f/255);
				break;
			}
			
		case "red":
			{
				Debug.Log("Red");
				HairColorSetup = new Color(199f/255, 0, 0, 255f/255);
				break;
			}
			
		case "black":
			{
				Debug.Log("Black");
				HairColorSetup = Color.black;
				break;
			}
			
		case "brown":
			{
				Debug.Log("Brown");
				HairColorSetup = new Color(60f/255, 28f/255, 0);
				break;
			}
			
		case "blondmedium":
			{
				Debug.Log("Blonde medium");
				HairColorSetup = new Color(171f/255, 144f/255, 95f/255, 255f/255);
				break;
			}
			
		case "blondlight":
			{
				Debug.Log("Blonde light");
				HairColorSetup = new Color(255f/255, 233f/255, 169f/255, 255f/255);
				break;
			}
			
		// An unknown string leaves HairColorSetup unchanged, so the caller applies the previous
		// colour, or a fully transparent black if nothing has been set yet.
		default:
			print ("Incorrect RandomHit Int!");
			break;
		}
		
	}
	
}
