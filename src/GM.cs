/*
 * Runs one level of a brick game as a scene-wide singleton that other scripts reach through
 * GM.instance. It keeps the lives, the score and the brick count, updates their labels, and
 * decides win or loss after each brick or life is lost. Each frame it plays a four-second loading
 * animation before showing the main canvas, and it applies any camera shake that has been
 * requested. Power-up buttons spend or refund stock held by TrialPowerSaver in scenes 43 to 45 and
 * by PowerSaver in all other scenes. GM also handles pause, restart and return to the menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class GM : MonoBehaviour {
	/// <summary>
	/// Lives left. loselives takes one away, AddTwoLifeFun and SubtractTwoLifeFun move it by two,
	/// and any value below 1 starts the loss path in CheckGameOver.
	/// </summary>
	public int lives=3;
	public Canvas PowerCanvas;
	/// <summary>
	/// Score thresholds for the three stars on the win screen. Reaching each one hides the matching
	/// BlackStar object in WonCanvasFun.
	/// </summary>
	public int score1;
	public int score2;
	public int score3;
	/// <summary>
	/// Bricks left. DestroyBricks lowers it, and CheckGameOver treats a value below 1 as a win.
	/// </summary>
	public int bricks = 0;
	/// <summary>
	/// Seconds loselives waits before SetUpPaddle may bring the launch button back.
	/// </summary>
	public float resetDeley=4f;
	public Text BricksText;
	public Text ScoreText;
	public int score=0;
	public GameObject MainSoundGame;
	public GameObject gameOverSound;
	public GameObject YouLoseSound;
	public GameObject ContinueAnim;
	public GameObject boomExplo;
	public GameObject AddTwoLifePowerB, BumbardmentpowerB, fireBallPowerB, AddTwoLifePowerB2, BumbardmentpowerB2, fireBallPowerB2;
	public GameObject ActiveGOver,WinMusic,paddle;

	public GameObject deathParticles;
	public GameObject WonCanPar;
	public GameObject CoinPickUpSound;
	public GameObject LevelCompeletBonus;
	public GameObject Destroy1;
	public GameObject MainCanvas, GameOverCanvas,PauseMenuCanvas,WonnCanvas,BackGWon;
	public Text WonCanvasScore;
	public GameObject BlackStar1,BlackStar2,BlackStar3;
	public GameObject HazadiousBumbardment;
	public GameObject BallIcon1, BallIcon2, BallIcon3, BallIcon4, BallIcon5;
	/// <summary>
	/// Number of the next ball icon that DestroyBallIcon hides, counting up from 1.
	/// </summary>
	public int BallIconInt = 1;
	public GameObject ClickSound;


	/// <summary>
	/// Seconds of shake left. Update keeps shaking the camera while this is at least zero.
	/// </summary>
	public float shakeTime;
	public float shakeAmt;
	public Camera MainCam;

	/// <summary>
	/// Set when a power button is pressed with no stock left. The matching undo method then does
	/// nothing, so no stock is refunded.
	/// </summary>
	public bool AddTwolifeBool,FireBallBool;
	public GameObject slowingField;

	/// <summary>
	/// How long the loading animation has run, and whether it has finished.
	/// </summary>
	private float LoadingTime;
	private bool loadingbol;
	public GameObject LoadingCanvas;
	public Text LoadingText;


	/// <summary>
	/// The GM that ran Start first. GiftBox, GravityScript, HazardBumbardment and
	/// LaunchButtonSrcipt all reach GM through this field.
	/// </summary>
	public static GM instance = null;

	// Use this for initialization
	void Start () {

			// The first instance is kept. A later copy destroys its own GameObject, so it never
			// replaces instance.
			if (instance == null)
			{
				instance=this;
			}
			else if(instance != this)
			{
				Destroy(gameObject);
			}

		loadingbol = false;

		// The power-up canvas is shown only in scenes with build index 5 or above.
		if (SceneManager.GetActiveScene().buildIndex >= 5)
		{
			PowerCanvas.enabled = true;
		}
		else
		{
			PowerCanvas.enabled = false;
		}




	}


	// Update is called once per frame
	void Update () {

		if (shakeTime >= 0f) {
			// Each shaking frame adds a random offset of at most shakeAmt to the camera's current
			// x and y, so the offsets build up. For example, shakeAmt 0.05 moves the camera by up
			// to 0.05 units a frame.
			Vector2 ShakePos = Random.insideUnitCircle * shakeAmt;

			MainCam.transform.position = new Vector3 (MainCam.transform.position.x + ShakePos.x, MainCam.transform.position.y + ShakePos.y, MainCam.transform.position.z);
			shakeTime -= Time.deltaTime;
			// ResetCam is queued on every shaking frame. The last call runs half a second after
			// shaking stops and puts the camera back at (0, 3, -10).
			Invoke("ResetCam",0.5f);
		}

		// Shows one to three dots, changing every half second. In the 3.5 to 4 second slot it
		// marks loading as done and swaps the loading canvas for the main one.
		if (loadingbol == false) {
			LoadingTime += Time.deltaTime;
			if (LoadingTime <= 0.5f) {
				LoadingText.text = "  Loading.";
			}
			else if (LoadingTime <= 1f) {
				LoadingText.text = "  Loading..";
			}
			else if (LoadingTime <= 1.5f) {
				LoadingText.text = "  Loading...";
			}
			else if (LoadingTime <= 2f) {
				LoadingText.text = "  Loading.";
			}
			else if (LoadingTime <= 2.5f) {
				LoadingText.text = "  Loading..";
			}
			else if (LoadingTime <= 3f) {
				LoadingText.text = "  Loading...";
			}
			else if (LoadingTime <= 3.5f) {
				LoadingText.text = "  Loading.";
			}
			else if (LoadingTime <= 4f) {
				LoadingText.text = "  Loading..";

				loadingbol = true;
				MainCanvas.SetActive (true);
				LoadingCanvas.SetActive (false);


			}
		}





	}


	public void AddTwoLifeFun()
	{
		// Build indexes 43 to 45 spend stock from TrialPowerSaver without refreshing any labels.
		// Other scenes use PowerSaver and update both of its count labels.
		if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
		{
			// With stock, this grants two lives, shows the fourth and fifth ball icons and swaps
			// the buttons, so SubtractTwoLifeFun can undo it.
			if (TrialPowerSaver.PowerControler.AddTwoLives >= 1) {
				Instantiate (ClickSound, this.transform.position, Quaternion.identity);
		
				BallIcon4.SetActive (true);
				BallIcon5.SetActive (true);
				lives += 2;
				AddTwoLifePowerB.SetActive (false);
				AddTwoLifePowerB2.SetActive (true);
				TrialPowerSaver.PowerControler.AddTwoLives--;


			}
			else if (TrialPowerSaver.PowerControler.AddTwoLives <= 0) {
				AddTwoLifePowerB.SetActive (false);
				AddTwoLifePowerB2.SetActive (true);
				AddTwolifeBool = true; 
			}
		}
		else
		{
										if (PowerSaver.PowerControler.AddTwoLives >= 1) {
											Instantiate (ClickSound, this.transform.position, Quaternion.identity);
										
											BallIcon4.SetActive (true);
											BallIcon5.SetActive (true);
											lives += 2;
											AddTwoLifePowerB.SetActive (false);
											AddTwoLifePowerB2.SetActive (true);
											PowerSaver.PowerControler.AddTwoLives--;

											PowerSaver.PowerControler.AddtwolifepowerBText.text = "" + PowerSaver.PowerControler.AddTwoLives;
											PowerSaver.PowerControler.AddtwolifepowerBText2.text = "" + PowerSaver.PowerControler.AddTwoLives;
											}
										else if (PowerSaver.PowerControler.AddTwoLives <= 0) {
											AddTwoLifePowerB.SetActive (false);
											AddTwoLifePowerB2.SetActive (true);
											AddTwolifeBool = true; 
											}
					
		}


	}

	/// <summary>
	/// Reverses AddTwoLifeFun. It hides icons four and five, removes two lives and returns one to
	/// stock, unless AddTwolifeBool shows that nothing was spent.
	/// </summary>
	public void SubtractTwoLifeFun()
	{
		if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
		{
		if (AddTwolifeBool == false) {
				Instantiate (ClickSound, this.transform.position, Quaternion.identity);
		
				BallIcon4.SetActive (false);
				BallIcon5.SetActive (false);
				lives -= 2;
				AddTwoLifePowerB2.SetActive (false);
				AddTwoLifePowerB.SetActive (true);
				TrialPowerSaver.PowerControler.AddTwoLives++;
			}
		}
		else
		{
		if (AddTwolifeBool == false) {
										Instantiate (ClickSound, this.transform.position, Quaternion.identity);
									
										BallIcon4.SetActive (false);
										BallIcon5.SetActive (false);
										lives -= 2;
										AddTwoLifePowerB2.SetActive (false);
										AddTwoLifePowerB.SetActive (true);
											PowerSaver.PowerControler.AddTwoLives++;
										PowerSaver.PowerControler.AddtwolifepowerBText.text = "" + PowerSaver.PowerControler.AddTwoLives;
										PowerSaver.PowerControler.AddtwolifepowerBText2.text="" + PowerSaver.PowerControler.AddTwoLives;
										}
										
		}
	}

	/// <summary>
	/// Arms the fireball on TouchControl1, adds 50000 points and spends one fireball;
	/// DeniyFireBallFun takes both back. With no stock it only swaps the buttons and sets
	/// FireBallBool, so the undo does nothing.
	/// </summary>
	public void FireBallFun()
	{
		if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
		{
			if (TrialPowerSaver.PowerControler.FireBalls >= 1) {
			score += 50000;
			ScoreUpdate ();
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);

			TouchControl1.TC.FireBallBool = true;
			fireBallPowerB.SetActive (false);
			fireBallPowerB2.SetActive (true);
			TrialPowerSaver.PowerControler.FireBalls--;
			}
			else if (TrialPowerSaver.PowerControler.FireBalls <= 0) {
			fireBallPowerB.SetActive (false);
			fireBallPowerB2.SetActive (true);
			FireBallBool = true; }
		}
		else
		{
										if (PowerSaver.PowerControler.FireBalls >= 1) {
											score += 50000;
											ScoreUpdate ();
											Instantiate (ClickSound, this.transform.position, Quaternion.identity);
										
											TouchControl1.TC.FireBallBool = true;
											fireBallPowerB.SetActive (false);
											fireBallPowerB2.SetActive (true);
											PowerSaver.PowerControler.FireBalls--;
											PowerSaver.PowerControler.FireBallText.text = "" + PowerSaver.PowerControler.FireBalls;
											PowerSaver.PowerControler.FireBallText2.text = "" + PowerSaver.PowerControler.FireBalls;
					
										}
										else if (PowerSaver.PowerControler.FireBalls <= 0) {
											fireBallPowerB.SetActive (false);
											fireBallPowerB2.SetActive (true);
											FireBallBool = true; 
						
										}
						
						
		}

	}

	/// <summary>
	/// Undoes FireBallFun: takes back the 50000 points, disarms the fireball and puts one back in
	/// stock, unless FireBallBool marks the use as unpaid.
	/// </summary>
	public void DeniyFireBallFun()
	{

		if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
		{
			if (FireBallBool == false) {
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);

			score -= 50000;
			ScoreUpdate ();
			TouchControl1.TC.FireBallBool = false;
			fireBallPowerB.SetActive (true);
			fireBallPowerB2.SetActive (false);
			TrialPowerSaver.PowerControler.FireBalls++;
			}
		}
		else
		{
										if (FireBallBool == false) {
											Instantiate (ClickSound, this.transform.position, Quaternion.identity);
											score -= 50000;
											ScoreUpdate ();

											TouchControl1.TC.FireBallBool = false;
											fireBallPowerB.SetActive (true);
											fireBallPowerB2.SetActive (false);
											PowerSaver.PowerControler.FireBalls++;
											PowerSaver.PowerControler.FireBallText.text = "" + PowerSaver.PowerControler.FireBalls;
					PowerSaver.PowerControler.FireBallText2.text = "" + PowerSaver.PowerControler.FireBalls;
					
										}
		}
	}
	/// <summary>
	/// With stock, this spawns the HazadiousBumbardment prefab, spends one bombardment and hides
	/// the power canvas. With no stock nothing happens.
	/// </summary>
	public void HazardBumbardFun()
	{

		if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
		{
			if (TrialPowerSaver.PowerControler.HazardBumbard >= 1) {
				Instantiate (ClickSound, this.transform.position, Quaternion.identity);

				Instantiate (HazadiousBumbardment, this.transform.position, Quaternion.identity);
				BumbardmentpowerB.SetActive (false);
				BumbardmentpowerB2.SetActive (true);
				TrialPowerSaver.PowerControler.HazardBumbard--;
				PowerCanvas.enabled = false;
			}
		}
		else
		{
										if (PowerSaver.PowerControler.HazardBumbard >= 1) {
											Instantiate (ClickSound, this.transform.position, Quaternion.identity);
						
											Instantiate (HazadiousBumbardment, this.transform.position, Quaternion.identity);
											BumbardmentpowerB.SetActive (false);
											BumbardmentpowerB2.SetActive (true);
											PowerSaver.PowerControler.HazardBumbard--;
											PowerSaver.PowerControler.BumbardText.text = "" + PowerSaver.PowerControler.HazardBumbard;
											PowerSaver.PowerControler.BumbardText2.text = "" + PowerSaver.PowerControler.HazardBumbard;
											PowerCanvas.enabled = false;
						
										}
						
		}
	}
	/// <summary>
	/// ShakePwr is the largest per-frame offset and ShakeDur the seconds of shaking, counted down in
	/// Update.
	/// </summary>
	public void ShakeCamerafun(float ShakePwr,float ShakeDur)
	{
		shakeAmt = ShakePwr;
		shakeTime = ShakeDur;
	}
	public void ResetCam()
	{
		MainCam.transform.position = new Vector3 (0, 3, -10);
	}
	/// <summary>
	/// Runs 12 s after a win. For example, with score1 1000, score2 5000 and score3 9000, a score
	/// of 6000 hides BlackStar1 and BlackStar2 but leaves BlackStar3.
	/// </summary>
	void WonCanvasFun()
	{
		ContinueAnim.SetActive (true);
		Instantiate (WonCanPar, this.transform.position, Quaternion.identity);
		MainCanvas.SetActive (false);
		BackGWon.SetActive (true);
		WonnCanvas.SetActive (true);
		WonCanvasScore.text = "Score : "+ ScoreText.text;

		if (score >= score1) {
			BlackStar1.SetActive (false);
		}
		if (score >= score2)
		{
			BlackStar2.SetActive (false);
		}
		if (score >= score3)
		{
			BlackStar3.SetActive (false);
		}




	}

	/// <summary>
	/// Runs after every brick and every lost life. The win and loss checks are separate ifs, not an
	/// if-else pair.
	/// </summary>
	void CheckGameOver()
	{
		// Win when no bricks are left. It stops the main music, stops launching, shows Destroy1,
		// calls RequestBanner on GoogleMobileAdsDemoScript.Google and shows the win canvas after
		// 12 s.
		if (bricks < 1) {

			Instantiate (WinMusic, this.transform.position, Quaternion.identity);
			Instantiate (LevelCompeletBonus, this.transform.position, Quaternion.identity);
			Invoke ("WonCanvasFun", 12f);
			Destroy (MainSoundGame);

				PowerCanvas.enabled = false;
			
			TouchControl1.TC.StartLaunching = false;
			Destroy1.SetActive (true);
			GoogleMobileAdsDemoScript.Google.RequestBanner ();

		}



		// Loss when no lives are left. The main music stops at once, and the game-over canvas
		// follows one second later through Reset.
		if (lives < 1) {
			Instantiate (gameOverSound, this.transform.position, Quaternion.identity);
			Invoke ("Reset",1);
			Destroy (MainSoundGame);

				PowerCanvas.enabled = false;
 
		}



	}
	void Reset()
	{

		MainCanvas.SetActive (false);
		GameOverCanvas.SetActive (true);
		ActiveGOver.SetActive (true);
		Instantiate (YouLoseSound, this.transform.position, Quaternion.identity);
	}


	/// <summary>
	/// Time.timeScale is global and survives scene loads, so each branch sets it back to 1 in case
	/// the game is paused. Scenes 43 to 45 return to TrialWorld, 50 to 89 to MagicalWorld, and all
	/// others to ToonWorld.
	/// </summary>
	public void LoadMainMenu()
	{
		if (SceneManager.GetActiveScene().buildIndex >= 43 && SceneManager.GetActiveScene().buildIndex <= 45)
		{
		
		Time.timeScale = 1;
		Instantiate (ClickSound, this.transform.position, Quaternion.identity);
		SceneManager.LoadScene("TrialWorld");
		}
		else if (SceneManager.GetActiveScene().buildIndex >= 50 && SceneManager.GetActiveScene().buildIndex <= 89)
		{
			Time.timeScale = 1;
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);
			SceneManager.LoadScene("MagicalWorld");

		}
		else
		{

			Time.timeScale = 1;
			Instantiate (ClickSound, this.transform.position, Quaternion.identity);
			SceneManager.LoadScene("ToonWorld");
		}


	}
	public void	DestroyBallIcon()
	{

		// Death particles appear at the ball's position.
		Instantiate (deathParticles, TouchControl1.TC.BallTranseform.position , Quaternion.identity);

		// The checks run from 5 down to 1, so an increment never satisfies a later check and each
		// call hides only one icon. For example, BallIconInt 2 hides BallIcon2 and becomes 3. From
		// 6 upward nothing is hidden.
		if (BallIconInt == 5) {
			BallIcon5.SetActive (false);
			BallIconInt++;
		}
		if (BallIconInt == 4) {
			BallIcon4.SetActive (false);
			BallIconInt++;
		}
		if (BallIconInt == 3) {
			BallIcon3.SetActive (false);
			BallIconInt++;
		}
		if (BallIconInt == 2) {
			BallIcon2.SetActive (false);
			BallIconInt++;
		}
		if (BallIconInt == 1) {
			BallIcon1.SetActive (false);
			BallIconInt++;
		}





	}
	/// <summary>
	/// Loses one life and waits resetDeley before offering the launch button again. It then checks
	/// for game over and gives a light one-second shake.
	/// </summary>
	public void loselives()
	{
		lives--;
		Invoke ("SetUpPaddle",resetDeley);
		CheckGameOver ();
		ShakeCamerafun (0.05f,1f);

	}
	void SetUpPaddle()
	{
		// The launch button comes back only if Destoryer.obj.destroyed is set. The flag is then
		// cleared for the next loss.
		if (Destoryer.obj.destroyed == true) {
			LaunchButtonSrcipt.LBobj.gameObject.SetActive(true);
			LaunchButtonSrcipt.LBobj.LaunchBAnim.SetActive (true);
			Destoryer.obj.destroyed = false;
		}

	}
	/// <summary>
	/// Each brick is worth 100 points. When bricks goes from 1 to 0, the CheckGameOver call starts
	/// the win path.
	/// </summary>
	public void DestroyBricks()
	{
		bricks--;
		BricksText.text = "" + bricks;
		score += 100;
		ScoreUpdate ();
		CheckGameOver ();


	}
	public void ScoreUpdate()
	{
		ScoreText.text = "" + score;


	}

	public void PauseMenuButton()
	{
		Instantiate (ClickSound, this.transform.position, Quaternion.identity);
		// A timeScale of 0 freezes physics, Invoke timers and any code driven by Time.deltaTime
		// until ResumeButton sets it back to 1.
		Time.timeScale = 0;
		PauseMenuCanvas.SetActive (true);
	}
	public void ResumeButton()
	{
		PauseMenuCanvas.SetActive (false);
		Time.timeScale = 1;
		Instantiate (ClickSound, this.transform.position, Quaternion.identity);
	}
	public void RestartButton()
	{
		Instantiate (ClickSound, this.transform.position, Quaternion.identity);
		Time.timeScale = 1;
		// Reloads the current scene by build index, after setting timeScale back to 1.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

}
