using UnityEngine;
using System.IO;

/// <summary>
/// Power-up stock of the trial levels (build index 43 to 45), kept in its own file in PowerSaver's
/// way, so trial play neither spends nor fills the full game's stock.
/// </summary>
public class TrialPowerSaver : MonoBehaviour
{

    public static TrialPowerSaver PowerControler;

    public int FireBalls = 3;
    public int AddTwoLives = 3;
    public int HazardBumbard = 3;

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
    }

    public void Save()
    {

        PowerCounClass data = new PowerCounClass();

        data.PFireBalls = FireBalls;
        data.PAddTwoLives = AddTwoLives;
        data.PHazardBumbard = HazardBumbard;

        File.WriteAllText(Application.persistentDataPath + "/TrialPowerSaver.dat", JsonUtility.ToJson(data));
    }

    void Load()
    {

        if (File.Exists(Application.persistentDataPath + "/TrialPowerSaver.dat"))
        {

            PowerCounClass data = null;

            // Malformed JSON keeps the current counts, as in PowerSaver.
            try
            {
                data = JsonUtility.FromJson<PowerCounClass>(File.ReadAllText(Application.persistentDataPath + "/TrialPowerSaver.dat"));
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
}
