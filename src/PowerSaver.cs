/*
 * Keeps the counts of three power-ups, stores them as JSON in PowerSaver.dat under the persistent
 * data path, and reloads them in Start. Start loads the saved counts and fills the paired text
 * labels, except in the scenes with build index 46 or 47. It then copies the counts into powerint
 * for PowerGifts. Each frame, any count at zero or below swaps the matching GM button for its
 * alternate. Saving happens only when Save is called.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using UnityEngine.SceneManagement;

public class PowerSaver : MonoBehaviour
{

    /// <summary>
    /// Set to the first instance that runs Start; later ones destroy their GameObject.
    /// </summary>
    public static PowerSaver PowerControler;

    /// <summary>
    /// These defaults of 3 stay in effect when no save file exists or it cannot be parsed.
    /// </summary>
    public int FireBalls = 3;
    public int AddTwoLives = 3;
    public int HazardBumbard = 3;

    public Text FireBallText;
    public Text FireBallText2;
    public Text AddtwolifepowerBText;
    public Text AddtwolifepowerBText2;
    public Text BumbardText;
    public Text BumbardText2;
    public Text InterntText;

    /// <summary>
    /// Index 0 is fire balls, 1 is add-two-lives and 2 is bombardment; it is filled at the end of
    /// Start, after Load.
    /// </summary>
    public int[] powerint = new int[3];

    void Start()
    {


        if (PowerControler == null)
        {

            PowerControler = this;

        }
        else if (PowerControler != this)
        {

            Destroy(gameObject);
        }

        Load();

        if (SceneManager.GetActiveScene().buildIndex != 47)
        {

            if (SceneManager.GetActiveScene().buildIndex != 46)
            {

                FireBallText.text = string.Empty + FireBalls;
                FireBallText2.text = string.Empty + FireBalls;

                AddtwolifepowerBText.text = string.Empty + AddTwoLives;
                AddtwolifepowerBText2.text = string.Empty + AddTwoLives;

                BumbardText.text = string.Empty + HazardBumbard;
                BumbardText2.text = string.Empty + HazardBumbard;


            }


        }


        powerint[0] = FireBalls;
        powerint[1] = AddTwoLives;
        powerint[2] = HazardBumbard;


    }

    // Update is called once per frame
    void Update()
    {

        // Nothing in this method switches the buttons back, and bombardment changes no GM flag,
        // unlike the other two.
        if (AddTwoLives <= 0)
        {

            GM.instance.AddTwoLifePowerB.SetActive(false);
            GM.instance.AddTwoLifePowerB2.SetActive(true);

            GM.instance.AddTwolifeBool = true;

        }

        if (FireBalls <= 0)
        {

            GM.instance.fireBallPowerB.SetActive(false);
            GM.instance.fireBallPowerB2.SetActive(true);

            GM.instance.FireBallBool = true;

        }

        if (HazardBumbard <= 0)
        {

            GM.instance.BumbardmentpowerB.SetActive(false);
            GM.instance.BumbardmentpowerB2.SetActive(true);

        }

    }


    public void Save()
    {

        PowerCounClass data = new PowerCounClass();

        data.PFireBalls = FireBalls;
        data.PAddTwoLives = AddTwoLives;
        data.PHazardBumbard = HazardBumbard;

        // Rewrites the whole file; JsonUtility writes the public fields of PowerCounClass.
        File.WriteAllText(Application.persistentDataPath + "/PowerSaver.dat", JsonUtility.ToJson(data));
    }

    public void Load()
    {

        if (File.Exists(Application.persistentDataPath + "/PowerSaver.dat"))
        {

            PowerCounClass data = null;

            try
            {
                // A parse failure that raises ArgumentException is swallowed and leaves data null,
                // so the current counts are kept; other exceptions are not caught.
                data = JsonUtility.FromJson<PowerCounClass>(File.ReadAllText(Application.persistentDataPath + "/PowerSaver.dat"));
            }
            catch (System.ArgumentException)
            {
            }

            if (data != null)
            {

                FireBalls = data.PFireBalls;
                AddTwoLives = data.PAddTwoLives;
                HazardBumbard = data.PHazardBumbard;

            }

        }

    }

    public void PowerGifts()
    {

        // Random.Range with ints excludes the upper bound, so the index is 0, 1 or 2. For example,
        // {3,2,5} with index 1 becomes {3,3,5}, and all three fields are then overwritten from the
        // array, replacing any values set since Start.
        powerint[Random.Range(0,3)] += 1;

        FireBalls = powerint[0];
        AddTwoLives = powerint[1];
        HazardBumbard = powerint[2];

    }

}

/// <summary>
/// The field names become the JSON keys, so renaming one means older files leave that count at 0
/// when read.
/// </summary>
[System.Serializable]

class PowerCounClass
{

    public int PFireBalls;
    public int PAddTwoLives;
    public int PHazardBumbard;

}
