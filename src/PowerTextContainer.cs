/*
 * Shows the three power-up counts from the static PowerSaver instance as labelled text, refreshing
 * them in Start and again every frame. PowerSaver.PowerControler must already be set, or reading
 * it throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerTextContainer : MonoBehaviour {

    public static PowerTextContainer PTC;

    public Text fireball;
    public Text Addlive;
    public Text Bombardment;
    public int TotalPowerUps;

    // Use this for initialization
    void Start () 
	{

        PTC = null;

        if (PTC)
        {

            PTC = this;

        }
        else if (PTC != null)
        {

            Destroy(gameObject);

        }

        CAllTextFun();

    }

    public void CAllTextFun()
    {

        fireball.text = "FireBall = " + PowerSaver.PowerControler.FireBalls;
        Addlive.text = "Add Two Live = " + PowerSaver.PowerControler.AddTwoLives;
        Bombardment.text = "Bombardment = " + PowerSaver.PowerControler.HazardBumbard;

    }

	
	// Update is called once per frame
	void Update () 
	{

        CAllTextFun();
        
    }
}
