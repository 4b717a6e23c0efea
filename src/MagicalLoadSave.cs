/*
 * Stores level progress as per-level flags and best scores in public fields, writes them to a JSON
 * file under Application.persistentDataPath in Save, and reads them back in Load. Start registers
 * a static instance and then calls Load. Load copies the file into the fields. Only in the scene
 * with build index 49, it also hides locks, shows next-level buttons and turns on up to three
 * stars per level by score threshold. Save runs from a level scene: it marks the level whose build
 * index is 50 through 89, raises that level's score, rewrites the whole file and loads the
 * MagicalWorld scene. MagicalPlayerData is the flat shape of the file, so its fields must mirror
 * the ones Save copies and Load reads.
 */
using UnityEngine;
using System.IO;
using UnityEngine.SceneManagement;

/// <summary>
/// Load dereferences the Lock, B and Star references only when the active scene has build index 49,
/// so those inspector fields are needed only in that scene.
/// </summary>
public class MagicalLoadSave : MonoBehaviour {

	/// <summary>
	/// Save sets flag bN to true when the active build index is 49 plus N, for example b3 at index
	/// 52. Save never sets a flag back to false. Load reads b1 through b13 to unlock buttons and
	/// show stars.
	/// </summary>
	public bool b1 = false;
	public bool b2 = false;
	public bool b3 = false;
	public bool b4 = false;
	public bool b5 = false;
	public bool b6 = false;
	public bool b7 = false;
	public bool b8 = false;
	public bool b9 = false;
	public bool b10 = false;
	public bool b11 = false;
	public bool b12 = false;
	public bool b13 = false;
	public bool b14 = false;
	public bool b15 = false;
	public bool b16 = false;
	public bool b17 = false;
	public bool b18 = false;
	public bool b19 = false;
	public bool b20 = false;
	public bool b21 = false;
	public bool b22 = false;
	public bool b23 = false;
	public bool b24 = false;
	public bool b25 = false;
	public bool b26 = false;
	public bool b27 = false;
	public bool b28 = false;
	public bool b29 = false;
	public bool b30 = false;
	public bool b31 = false;
	public bool b32 = false;
	public bool b33 = false;
	public bool b34 = false;
	public bool b35 = false;
	public bool b36 = false;
	public bool b37 = false;
	public bool b38 = false;
	public bool b39 = false;
	public bool b40 = false;

	/// <summary>
	/// Prefab cloned at this object's position by CancleButton, ClickSoundFun and Save; each call
	/// adds a new copy to the active scene.
	/// </summary>
	public GameObject ClickSound;

	/// <summary>
	/// Load gives each level three consecutive stars: level N uses Star(3N-2) to Star(3N), so
	/// Score2 drives Star4, Star5 and Star6.
	/// </summary>
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	public GameObject Star4;
	public GameObject Star5;
	public GameObject Star6;
	public GameObject Star7;
	public GameObject Star8;
	public GameObject Star9;
	public GameObject Star10;
	public GameObject Star11;
	public GameObject Star12;
	public GameObject Star13;
	public GameObject Star14;
	public GameObject Star15;
	public GameObject Star16;
	public GameObject Star17;
	public GameObject Star18;
	public GameObject Star19;
	public GameObject Star20;
	public GameObject Star21;
	public GameObject Star22;
	public GameObject Star23;
	public GameObject Star24;
	public GameObject Star25;
	public GameObject Star26;
	public GameObject Star27;
	public GameObject Star28;
	public GameObject Star29;
	public GameObject Star30;
	public GameObject Star31;
	public GameObject Star32;
	public GameObject Star33;
	public GameObject Star34;
	public GameObject Star35;
	public GameObject Star36;
	public GameObject Star37;
	public GameObject Star38;
	public GameObject Star39;
	public GameObject Star40;
	public GameObject Star41;
	public GameObject Star42;
	public GameObject Star43;
	public GameObject Star44;
	public GameObject Star45;
	public GameObject Star46;
	public GameObject Star47;
	public GameObject Star48;
	public GameObject Star49;
	public GameObject Star50;
	public GameObject Star51;
	public GameObject Star52;
	public GameObject Star53;
	public GameObject Star54;
	public GameObject Star55;
	public GameObject Star56;
	public GameObject Star57;
	public GameObject Star58;
	public GameObject Star59;
	public GameObject Star60;
	public GameObject Star61;
	public GameObject Star62;
	public GameObject Star63;
	public GameObject Star64;
	public GameObject Star65;
	public GameObject Star66;
	public GameObject Star67;
	public GameObject Star68;
	public GameObject Star69;
	public GameObject Star70;
	public GameObject Star71;
	public GameObject Star72;
	public GameObject Star73;
	public GameObject Star74;
	public GameObject Star75;
	public GameObject Star76;
	public GameObject Star77;
	public GameObject Star78;
	public GameObject Star79;
	public GameObject Star80;
	public GameObject Star81;
	public GameObject Star82;
	public GameObject Star83;
	public GameObject Star84;
	public GameObject Star85;
	public GameObject Star86;
	public GameObject Star87;
	public GameObject Star88;
	public GameObject Star89;
	public GameObject Star90;
	public GameObject Star91;
	public GameObject Star92;
	public GameObject Star93;
	public GameObject Star94;
	public GameObject Star95;
	public GameObject Star96;
	public GameObject Star97;
	public GameObject Star98;
	public GameObject Star99;
	public GameObject Star100;
	public GameObject Star101;
	public GameObject Star102;
	public GameObject Star103;
	public GameObject Star104;
	public GameObject Star105;
	public GameObject Star106;
	public GameObject Star107;
	public GameObject Star108;
	public GameObject Star109;
	public GameObject Star110;
	public GameObject Star111;
	public GameObject Star112;
	public GameObject Star113;
	public GameObject Star114;
	public GameObject Star115;
	public GameObject Star116;
	public GameObject Star117;
	public GameObject Star118;
	public GameObject Star119;
	public GameObject Star120;
	public GameObject Star121;
	public GameObject Star122;
	public GameObject Star123;
	public GameObject Star124;
	public GameObject Star125;
	public GameObject Star126;
	public GameObject Star127;
	public GameObject Star128;
	public GameObject Star129;
	public GameObject Star130;
	public GameObject Star131;
	public GameObject Star132;
	public GameObject Star133;
	public GameObject Star134;
	public GameObject Star135;
	public GameObject Star136;
	public GameObject Star137;
	public GameObject Star138;
	public GameObject Star139;
	public GameObject Star140;
	public GameObject Star141;
	public GameObject Star142;
	public GameObject Star143;
	public GameObject Star144;
	public GameObject Star145;
	public GameObject Star146;
	public GameObject Star147;
	public GameObject Star148;
	public GameObject Star149;
	public GameObject Star150;
	public GameObject Star151;
	public GameObject Star152;
	public GameObject Star153;
	public GameObject Star154;
	public GameObject Star155;
	public GameObject Star156;
//-------------------------------------LEVEL BUTTONS
	public GameObject B2;
	/// <summary>
	/// Load activates B(N+1) when bN is true, so each cleared level reveals the button of the next
	/// one; for example, b1 shows B2.
	/// </summary>
	public GameObject B3;
	public GameObject B4;
	public GameObject B5;
	public GameObject B6;
	public GameObject B7;
	public GameObject B8;
	public GameObject B9;
	public GameObject B10;
	public GameObject B11;
	public GameObject B12;
	public GameObject B13;
	public GameObject B14;
	public GameObject B15;
	public GameObject B16;
	public GameObject B17;
	public GameObject B18;
	public GameObject B19;
	public GameObject B20;
	public GameObject B21;
	public GameObject B22;
	public GameObject B23;
	public GameObject B24;
	public GameObject B25;
	public GameObject B26;
	public GameObject B27;
	public GameObject B28;
	public GameObject B29;
	public GameObject B30;
	public GameObject B31;
	public GameObject B32;
	public GameObject B33;
	public GameObject B34;
	public GameObject B35;
	public GameObject B36;
	public GameObject B37;
	public GameObject B38;
	public GameObject B39;
	public GameObject B40;
	public GameObject B41;
	public GameObject B42;
	public GameObject B43;
	public GameObject B44;
	public GameObject B45;
	public GameObject B46;
	public GameObject B47;
	public GameObject B48;
	public GameObject B49;
	public GameObject B50;
	public GameObject B51;
	public GameObject B52;
	/// <summary>
	/// Load deactivates Lock[N-1] when bN is true and indexes up to Lock[11], so in scene 49 the
	/// array needs at least twelve entries or indexing throws.
	/// </summary>
	public GameObject[] Lock;
	///-------------SCORE
	public int Score1;
	/// <summary>
	/// ScoreN holds the best score for level N. Save only raises it through Mathf.Max, while Load
	/// replaces it with the stored value. The star checks in Load compare it against per-level
	/// thresholds.
	/// </summary>
	public int Score2;
	public int Score3;
	public int Score4;
	public int Score5;
	public int Score6;
	public int Score7;
	public int Score8;
	public int Score9;
	public int Score10;
	public int Score11;
	public int Score12;
	public int Score13;
	public int Score14;
	public int Score15;
	public int Score16;
	public int Score17;
	public int Score18;
	public int Score19;
	public int Score20;
	public int Score21;
	public int Score22;
	public int Score23;
	public int Score24;
	public int Score25;
	public int Score26;
	public int Score27;
	public int Score28;
	public int Score29;
	public int Score30;
	public int Score31;
	public int Score32;
	public int Score33;
	public int Score34;
	public int Score35;
	public int Score36;
	public int Score37;
	public int Score38;
	public int Score39;
	public int Score40;
	public int Score41;
	public int Score42;
	public int Score43;
	public int Score44;
	public int Score45;
	public int Score46;
	public int Score47;
	public int Score48;
	public int Score49;
	public int Score50;
	public int Score51;
	public int Score52;

	/// <summary>
	/// Static handle to the first registered instance; Start decides whether a new instance takes
	/// it.
	/// </summary>
	public static MagicalLoadSave Mcontrol;
	// Use this for initialization
	void Start () 
	{
		// Unity's overloaded equality treats a destroyed object as null, so if the previous holder
		// was destroyed with its scene, this instance takes the slot.
		if(Mcontrol == null){
			Mcontrol = this;}
		else if(Mcontrol != this){
			// Destroy takes effect at the end of the frame, so the Load call below still runs on
			// this instance even when it is being removed.
			Destroy(gameObject);
		}
		// Load runs at Start, so flags, scores and the level-select visuals come from the file
		// before the player can press anything in this scene.
		Load();
	}

	void Update () 
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			// Build index 49 is the level-select scene, so the back key only returns to the menu
			// from that scene. GetKeyDown is true only on the frame the key goes down.
			if (Input.GetKeyDown(KeyCode.Escape) && SceneManager.GetActiveScene().buildIndex == 49) 
			{
				// Reached only on Android, only in scene 49, and only on the frame Escape goes
				// down, so the handler cannot fire twice for one press.
				CancleButton();
			}
		}
	}
		public void CancleButton()
		{
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);
			// Switches by build index, so the menu scene must stay at index 1 in the build
			// settings.
			SceneManager.LoadScene (1);
		}
		public void ClickSoundFun()
		{
			// Plays the click alone, for buttons that neither save nor change scene.
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);
		}
		public void Save()
		{
		//-------CLICKSOUND
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);

		//-------LEVEL PLAYED
		string path = Application.persistentDataPath + "/MPlayerInfo.dat";
		// A fresh object is filled completely below before writing, so the file always reflects
		// the current in-memory fields and not the previous file.
		MagicalPlayerData data = new MagicalPlayerData ();

		// The build index checks are mutually exclusive, so at most one level is marked per call.
		// In a scene outside 50 through 89 no flag or score changes, but the file is still
		// rewritten and MagicalWorld still loads.
		if (SceneManager.GetActiveScene().buildIndex == 50)
		{
			b1 = true;
			// The stored score is the best run's score, so a lower replay keeps the stars earned.
			Score1 = Mathf.Max(Score1, GM.instance.score);
		}
		// Each block repeats the same mapping, build index 49 plus N to bN and ScoreN. For
		// example, index 70 sets b21 and, with stored Score21 = 50000 and GM.instance.score =
		// 70000, raises Score21 to 70000.
		if(SceneManager.GetActiveScene().buildIndex == 51)
		{
			b2 = true;
			Score2 = Mathf.Max(Score2, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 52)
		{
			b3 = true;
			Score3 = Mathf.Max(Score3, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 53)
		{
			b4 = true;
			Score4 = Mathf.Max(Score4, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 54)
		{
			b5 = true;
			Score5 = Mathf.Max(Score5, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 55)
		{
			b6 = true;
			Score6 = Mathf.Max(Score6, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 56)
		{
			b7 = true;
			Score7 = Mathf.Max(Score7, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 57)
		{
			b8 = true;
			Score8 = Mathf.Max(Score8, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 58)
		{
			b9 = true;
			Score9 = Mathf.Max(Score9, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 59)
		{
			b10 = true;
			Score10 = Mathf.Max(Score10, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 60)
		{
			b11 = true;
			Score11 = Mathf.Max(Score11, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 61)
		{
			b12 = true;
			Score12 = Mathf.Max(Score12, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 62)
		{
			b13 = true;
			Score13 = Mathf.Max(Score13, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 63)
		{
			b14 = true;
			Score14 = Mathf.Max(Score14, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 64)
		{
			b15 = true;
			Score15 = Mathf.Max(Score15, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 65)
		{
			b16 = true;
			Score16 = Mathf.Max(Score16, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 66)
		{
			b17 = true;
			Score17 = Mathf.Max(Score17, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 67)
		{
			b18 = true;
			Score18 = Mathf.Max(Score18, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 68)
		{
			b19 = true;
			Score19 = Mathf.Max(Score19, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 69)
		{
			b20 = true;
			Score20 = Mathf.Max(Score20, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 70)
		{
			b21 = true;
			Score21 = Mathf.Max(Score21, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 71)
		{
			b22 = true;
			Score22 = Mathf.Max(Score22, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 72)
		{
			b23 = true;
			Score23 = Mathf.Max(Score23, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 73)
		{
			b24 = true;
			Score24 = Mathf.Max(Score24, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 74)
		{
			b25 = true;
			Score25 = Mathf.Max(Score25, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 75)
		{
			b26 = true;
			Score26 = Mathf.Max(Score26, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 76)
		{
			b27 = true;
			Score27 = Mathf.Max(Score27, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 77)
		{
			b28 = true;
			Score28 = Mathf.Max(Score28, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 78)
		{
			b29 = true;
			Score29 = Mathf.Max(Score29, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 79)
		{
			b30 = true;
			Score30 = Mathf.Max(Score30, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 80)
		{
			b31 = true;
			Score31 = Mathf.Max(Score31, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 81)
		{
			b32 = true;
			Score32 = Mathf.Max(Score32, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 82)
		{
			b33 = true;
			Score33 = Mathf.Max(Score33, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 83)
		{
			b34 = true;
			Score34 = Mathf.Max(Score34, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 84)
		{
			b35 = true;
			Score35 = Mathf.Max(Score35, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 85)
		{
			b36 = true;
			Score36 = Mathf.Max(Score36, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 86)
		{
			b37 = true;
			Score37 = Mathf.Max(Score37, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 87)
		{
			b38 = true;
			Score38 = Mathf.Max(Score38, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 88)
		{
			b39 = true;
			Score39 = Mathf.Max(Score39, GM.instance.score);
		}
		if(SceneManager.GetActiveScene().buildIndex == 89)
		{
			b40 = true;
			Score40 = Mathf.Max(Score40, GM.instance.score);
		}
			// Score
			data.Score1 = Score1;
			// Every field of MagicalPlayerData must be copied here. A field left out is written as
			// its default, and the next Load would overwrite the in-memory value with that
			// default.
			data.Score2 = Score2;
			data.Score3 = Score3;
			data.Score4 = Score4;
			data.Score5 = Score5;
			data.Score6 = Score6;
			data.Score7 = Score7;
			data.Score8 = Score8;
			data.Score9 = Score9;
			data.Score10 = Score10;
			data.Score11 = Score11;
			data.Score12 = Score12;
			data.Score13 = Score13;
			data.Score14 = Score14;
			data.Score15 = Score15;
			data.Score16 = Score16;
			data.Score17 = Score17;
			data.Score18 = Score18;
			data.Score19 = Score19;
			data.Score20 = Score20;
			data.Score21 = Score21;
			data.Score22 = Score22;
			data.Score23 = Score23;
			data.Score24 = Score24;
			data.Score25 = Score25;
			data.Score26 = Score26;
			data.Score27 = Score27;
			data.Score28 = Score28;
			data.Score29 = Score29;
			data.Score30 = Score30;
			data.Score31 = Score31;
			data.Score32 = Score32;
			data.Score33 = Score33;
			data.Score34 = Score34;
			data.Score35 = Score35;
			data.Score36 = Score36;
			data.Score37 = Score37;
			data.Score38 = Score38;
			data.Score39 = Score39;
			data.Score40 = Score40;
			data.Score41 = Score41;
			data.Score42 = Score42;
			data.Score43 = Score43;
			data.Score44 = Score44;
			data.Score45 = Score45;
			data.Score46 = Score46;
			data.Score47 = Score47;
			data.Score48 = Score48;
			data.Score49 = Score49;
			data.Score50 = Score50;
			data.Score51 = Score51;
			data.Score52 = Score52;
			// bool
			data.b1 = b1;
			// The flags are copied after the branch above, so the flag just set for the current
			// level is included in this write.
			data.b2 = b2;
			data.b3 = b3;
			data.b4 = b4;
			data.b5 = b5;
			data.b6 = b6;
			data.b7 = b7;
			data.b8 = b8;
			data.b9 = b9;
			data.b10 = b10;
			data.b11 = b11;
			data.b12 = b12;
			data.b13 = b13;
			data.b14 = b14;
			data.b15 = b15;
			data.b16 = b16;
			data.b17 = b17;
			data.b18 = b18;
			data.b19 = b19;
			data.b20 = b20;
			data.b21 = b21;
			data.b22 = b22;
			data.b23 = b23;
			data.b24 = b24;
			data.b25 = b25;
			data.b26 = b26;
			data.b27 = b27;
			data.b28 = b28;
			data.b29 = b29;
			data.b30 = b30;
			data.b31 = b31;
			data.b32 = b32;
			data.b33 = b33;
			data.b34 = b34;
			data.b35 = b35;
			data.b36 = b36;
			data.b37 = b37;
			data.b38 = b38;
			data.b39 = b39;
			data.b40 = b40;
			// WriteAllText replaces the whole file in one call. Exceptions from writing are not
			// caught, so if it throws, the scene change below does not happen.
			File.WriteAllText (path, JsonUtility.ToJson (data));
			// Loading by name requires a scene called MagicalWorld in the build settings; Save
			// always leaves the current level this way.
			SceneManager.LoadScene ("MagicalWorld");
		}

		/// <summary>
		/// Does nothing when the file is absent, so a first run keeps the field initializers (all
		/// flags false, scores from the inspector) and leaves every lock in place.
		/// </summary>
		public void Load () 
		{
		//---------LEVEL PLAYED
		if (File.Exists (Application.persistentDataPath + "/MPlayerInfo.dat")) 
		{
			MagicalPlayerData data;
			try
			{
				// JsonUtility.FromJson throws ArgumentException on malformed JSON, which is caught
				// and treated like a null result. Other exceptions from reading the file are not
				// caught here.
				data = JsonUtility.FromJson<MagicalPlayerData> (File.ReadAllText (Application.persistentDataPath + "/MPlayerInfo.dat"));
			}
			catch (System.ArgumentException)
			{
				data = null;
			}
			// On a failed or null parse the method returns before touching any field or scene
			// object, so the in-memory state and the locks stay as they were.
			if (data == null)
			{
				return;
			}
			//---------BOOL
			b1 = data.b1;
			// JsonUtility leaves keys missing from the file at the new object's defaults, so a
			// file without a flag reads it as false and a missing score as 0.
			b2 = data.b2;
			b3 = data.b3;
			b4 = data.b4;
			b5 = data.b5;
			b6 = data.b6;
			b7 = data.b7;
			b8 = data.b8;
			b9 = data.b9;
			b10 = data.b10;
			b11 = data.b11;
			b12 = data.b12;
			b13 = data.b13;
			b14 = data.b14;
			b15 = data.b15;
			b16 = data.b16;
			b17 = data.b17;
			b18 = data.b18;
			b19 = data.b19;
			b20 = data.b20;
			b21 = data.b21;
			b22 = data.b22;
			b23 = data.b23;
			b24 = data.b24;
			b25 = data.b25;
			b26 = data.b26;
			b27 = data.b27;
			b28 = data.b28;
			b29 = data.b29;
			b30 = data.b30;
			b31 = data.b31;
			b32 = data.b32;
			b33 = data.b33;
			b34 = data.b34;
			b35 = data.b35;
			b36 = data.b36;
			b37 = data.b37;
			b38 = data.b38;
			b39 = data.b39;
			b40 = data.b40;
			//---------SCORE		
			Score1 = data.Score1;
			// Each stored score overwrites the field outright, including any higher value held in
			// memory, so the file is the source of truth after Load.
			Score2 = data.Score2;
			Score3 = data.Score3;
			Score4 = data.Score4;
			Score5 = data.Score5;
			Score6 = data.Score6;
			Score7 = data.Score7;
			Score8 = data.Score8;
			Score9 = data.Score9;
			Score10 = data.Score10;
			Score11 = data.Score11;
			Score12 = data.Score12;
			Score13 = data.Score13;
			Score14 = data.Score14;
			Score15 = data.Score15;
			Score16 = data.Score16;
			Score17 = data.Score17;
			Score18 = data.Score18;
			Score19 = data.Score19;
			Score20 = data.Score20;
			Score21 = data.Score21;
			Score22 = data.Score22;
			Score23 = data.Score23;
			Score24 = data.Score24;
			Score25 = data.Score25;
			Score26 = data.Score26;
			Score27 = data.Score27;
			Score28 = data.Score28;
			Score29 = data.Score29;
			Score30 = data.Score30;
			Score31 = data.Score31;
			Score32 = data.Score32;
			Score33 = data.Score33;
			Score34 = data.Score34;
			Score35 = data.Score35;
			Score36 = data.Score36;
			Score37 = data.Score37;
			Score38 = data.Score38;
			Score39 = data.Score39;
			Score40 = data.Score40;
			Score41 = data.Score41;
			Score42 = data.Score42;
			Score43 = data.Score43;
			Score44 = data.Score44;
			Score45 = data.Score45;
			Score46 = data.Score46;
			Score47 = data.Score47;
			Score48 = data.Score48;
			Score49 = data.Score49;
			Score50 = data.Score50;
			Score51 = data.Score51;
			Score52 = data.Score52;

			// The visual setup below runs only in the level-select scene. In other scenes Load
			// only restores the fields that Save later builds on.
			if(SceneManager.GetActiveScene().buildIndex == 49)
			{
				// Each level block below depends only on its own flag, so a cleared level unlocks
				// the next button even if an earlier flag is false.
				if (b1 == true) 
				{
					Lock[0].SetActive (false);
					B2.SetActive (true);
					// The three checks are independent and each uses a higher threshold, so stars
					// add up. For example, Score1 = 85000 turns on Star1 and Star2, while Star3
					// stays off until 100000.
					if (Score1 >= 40000)
					{
						Star1.SetActive (true);
					}if (Score1 >= 80000) 
					{
						Star2.SetActive (true);
					}if (Score1 >= 100000) 
					{
						Star3.SetActive (true);	
					}
				}
				// The same pattern applies with this level's thresholds. For example, Score2 =
				// 110000 lights Star4 and Star5 but not Star6, which needs 135000.
				if (b2 == true) 
				{
					Lock[1].SetActive (false);
					B3.SetActive (true);
					if (Score2 >= 60000)
					{
						Star4.SetActive (true);
					}if (Score2 >= 100000) 
					{
						Star5.SetActive (true);
					}if (Score2 >= 135000) 
					{
						Star6.SetActive (true);	
					}
				}if (b3 == true) 
				{
					// Index 2 belongs to level 3, because Lock is zero-based while the flags start
					// at b1.
					Lock[2].SetActive (false);
					B4.SetActive (true);
					if (Score3 >= 60000)
					{
						Star7.SetActive (true);
					}if (Score3 >= 100000) 
					{
						Star8.SetActive (true);
					}if (Score3 >= 135000) 
					{
						Star9.SetActive (true);	
					}
				}
				if (b4 == true) 
				{
					Lock[3].SetActive (false);
					B5.SetActive (true);
					if (Score4 >= 60000)
					{
						Star10.SetActive (true);
					}if (Score4 >= 100000) 
					{
						Star11.SetActive (true);
					}if (Score4 >= 135000) 
					{
						Star12.SetActive (true);	
					}
				}
				if (b5 == true) 
				{
					Lock[4].SetActive (false);
					B6.SetActive (true);
					// Thresholds differ per level. For example, Score5 = 70000 turns on Star13 and
					// Star14, and Star15 needs 90000.
					if (Score5 >= 40000)
					{
						Star13.SetActive (true);
					}if (Score5 >= 60000) 
					{
						Star14.SetActive (true);
					}if (Score5 >= 90000) 
					{
						Star15.SetActive (true);	
					}
				}
				if (b6 == true) 
				{
					Lock[5].SetActive (false);
					B7.SetActive (true);
					if (Score6 >= 60000)
					{
						Star16.SetActive (true);
					}if (Score6 >= 90000) 
					{
						Star17.SetActive (true);
					}if (Score6 >= 110000) 
					{
						Star18.SetActive (true);	
					}
				}
				if (b7 == true) 
				{
					Lock[6].SetActive (false);
					B8.SetActive (true);
					if (Score7 >= 60000)
					{
						Star19.SetActive (true);
					}if (Score7 >= 100000) 
					{
						Star20.SetActive (true);
					}if (Score7 >= 140000) 
					{
						Star21.SetActive (true);	
					}
				}
				if (b8 == true) 
				{
					Lock[7].SetActive (false);
					B9.SetActive (true);
					if (Score8 >= 40000)
					{
						Star22.SetActive (true);
					}if (Score8 >= 80000) 
					{
						Star23.SetActive (true);
					}if (Score8 >= 130000) 
					{
						Star24.SetActive (true);	
					}
				}
				if (b9 == true) 
				{
					Lock[8].SetActive (false);
					B10.SetActive (true);
					if (Score9 >= 60000)
					{
						Star25.SetActive (true);
					}if (Score9 >= 100000) 
					{
						Star26.SetActive (true);
					}if (Score9 >= 140000) 
					{
						Star27.SetActive (true);	
					}
				}
				if (b10 == true) 
				{
					Lock[9].SetActive (false);
					B11.SetActive (true);
					// This level uses higher thresholds. For example, Score10 = 210000 lights
					// Star28 and Star29, and Star30 needs 240000.
					if (Score10 >= 100000)
					{
						Star28.SetActive (true);
					}if (Score10 >= 200000) 
					{
						Star29.SetActive (true);
					}if (Score10 >= 240000) 
					{
						Star30.SetActive (true);	
					}
				}
				if (b11 == true) 
				{
					Lock[10].SetActive (false);
					B12.SetActive (true);
					if (Score11 >= 60000)
					{
						Star31.SetActive (true);
					}if (Score11 >= 180000) 
					{
						Star32.SetActive (true);
					}if (Score11 >= 240000) 
					{
						Star33.SetActive (true);	
					}
				}
				if (b12 ==  true) 
				{
					Lock[11].SetActive (false);
					B13.SetActive (true);
					// This level uses the lowest thresholds in the method. For example, Score12 =
					// 50000 lights Star34 and Star35, since the check is greater than or equal.
					if (Score12 >= 20000)
					{
						Star34.SetActive (true);
					}if (Score12 >= 50000) 
					{
						Star35.SetActive (true);
					}if (Score12 >= 80000) 
					{
						Star36.SetActive (true);	
					}
				}
				if (b13 ==  true) 
				{
					// Only the stars for level 13 are set in this block, from Star37 to Star39.
					if (Score13 >= 60000)
					{
						Star37.SetActive (true);
					}if (Score13 >= 100000) 
					{
						Star38.SetActive (true);
					}if (Score13 >= 140000) 
					{
						Star39.SetActive (true);	
					}
				}
		}		
	}
}
}
		
/// <summary>
/// Plain data container that JsonUtility maps to and from the save file, one JSON key per public
/// field.
/// </summary>
[System.Serializable]
class MagicalPlayerData 
{
	/// <summary>
	/// Field names are the JSON keys in the file, so renaming one makes stored values under the old
	/// name load as the default.
	/// </summary>
	public bool b1;
	public bool b2;
	public bool b3;
	public bool b4;
	public bool b5;
	public bool b6;
	public bool b7;
	public bool b8;
	public bool b9;
	public bool b10;
	public bool b11;
	public bool b12;
	public bool b13;
	public bool b14;
	public bool b15;
	public bool b16;
	public bool b17;
	public bool b18;
	public bool b19;
	public bool b20;
	public bool b21;
	public bool b22;
	public bool b23;
	public bool b24;
	public bool b25;
	public bool b26;
	public bool b27;
	public bool b28;
	public bool b29;
	public bool b30;
	public bool b31;
	public bool b32;
	public bool b33;
	public bool b34;
	public bool b35;
	public bool b36;
	public bool b37;
	public bool b38;
	public bool b39;
	public bool b40;

	/// <summary>
	/// Save writes every ScoreN here on each call; Load reads all of them back into the matching
	/// MagicalLoadSave fields.
	/// </summary>
	public int Score1;
	public int Score2;
	public int Score3;
	public int Score4;
	public int Score5;
	public int Score6;
	public int Score7;
	public int Score8;
	public int Score9;
	public int Score10;
	public int Score11;
	public int Score12;
	public int Score13;
	public int Score14;
	public int Score15;
	public int Score16;
	public int Score17;
	public int Score18;
	public int Score19;
	public int Score20;
	public int Score21;
	public int Score22;
	public int Score23;
	public int Score24;
	public int Score25;
	public int Score26;
	public int Score27;
	public int Score28;
	public int Score29;
	public int Score30;
	public int Score31;
	public int Score32;
	public int Score33;
	public int Score34;
	public int Score35;
	public int Score36;
	public int Score37;
	public int Score38;
	public int Score39;
	public int Score40;
	public int Score41;
	public int Score42;
	public int Score43;
	public int Score44;
	public int Score45;
	public int Score46;
	public int Score47;
	public int Score48;
	public int Score49;
	public int Score50;
	public int Score51;
	public int Score52;
}
