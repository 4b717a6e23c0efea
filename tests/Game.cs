using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's clock, scenes and statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts scenes as the example builds them, with save files in a folder of the test's own.</summary>
static class Game
{
    public static void Start(int buildIndex, bool keepSaves = false)
    {
        if (!keepSaves)
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "brick-breaker-tests", Guid.NewGuid().ToString());
        }
        // A fixed seed, so a shake or a drop never lands on a chance value.
        UnityEngine.Random.InitState(1);
        Scenes.Install();
        Host.Start(buildIndex);
        Host.Frame(0.02f);
    }

    public static int Index { get { return SceneManager.GetActiveScene().buildIndex; } }

    public static string Scene { get { return SceneManager.GetActiveScene().name; } }

    public static string Save(string file)
    {
        return Path.Combine(Application.persistentDataPath, file);
    }

    /// <summary>Copies of the named prefab in the active scene.</summary>
    public static int Clones(string name)
    {
        return UnityEngine.Object.FindObjectsOfType<Transform>().Count(t => t.name == name + "(Clone)");
    }

    public static T Find<T>() where T : UnityEngine.Object
    {
        return UnityEngine.Object.FindObjectOfType<T>();
    }

    /// <summary>The host's physics: other collides with target.</summary>
    public static void Hit(Component target, GameObject other, params Vector2[] points)
    {
        target.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(other, points));
    }

    public static GameObject Copy(GameObject prefab)
    {
        return UnityEngine.Object.Instantiate(prefab, Vector3.zero, Quaternion.identity);
    }

    /// <summary>The host's physics: a copy of the prefab enters the trigger of target.</summary>
    public static GameObject Enter(GameObject prefab, GameObject target)
    {
        GameObject copy = Copy(prefab);
        copy.SendMessage("OnTriggerEnter2D", target.GetComponent<Collider2D>());
        return copy;
    }

    public static void Press(string handler, MonoBehaviour script)
    {
        script.GetType().GetMethod(handler).Invoke(script, null);
        Host.Frame(0.02f);
    }
}
