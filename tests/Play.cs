// Shared set-up: each test starts from a fresh engine, lays out objects as a scene would and plays
// frames. The engine's state is static, so the tests run one at a time.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play
{
    protected Play()
    {
        Host.Reset();
    }

    /// <summary>A new object with the script added and its fields wired as a scene would.</summary>
    protected static T Add<T>(string name) where T : Component
    {
        var c = new GameObject(name).AddComponent<T>();
        if (c is MonoBehaviour script) Host.Wire(script);
        return c;
    }

    protected static GameObject Tagged(string tag) => new GameObject(tag) { tag = tag };

    /// <summary>The "Click" object whose AudioSource the screens find in Start.</summary>
    protected static void ClickSound() => new GameObject("Click").AddComponent<AudioSource>();

    /// <summary>A mission scene at that level: a player, a civilian, two enemies and the controller.</summary>
    protected static Gamecontroller1 Mission(int level)
    {
        Levels.Level_counter = level;
        Park_Point.count = Park_Point1.count = Park_Point3.count = Box.box_fail = onwater.fail = false;
        Host.SetScenes("enviorment3", "Main_Menue");
        Add<AdsManager>("Ads");
        ClickSound();
        GameObject player = Tagged("Player");
        Tagged("Civilian");
        Tagged("Enemy");
        Tagged("Enemy");
        var mission = Add<Gamecontroller1>("Mission");
        mission.playerTag = player;
        foreach (GameObject gun in new[] { mission.ShootGun, mission.M5, mission.Ak47, mission.Sniper }) gun.AddComponent<WeaponBehavior>();
        Off(mission.lv3, mission.text, mission.instruction_panel, mission.btn_ok, mission.comp_show_text, mission.cleared, mission.failed, mission.paused, mission.paused_rcc);
        return mission;
    }

    protected static void Off(params GameObject[] objects)
    {
        foreach (GameObject o in objects) o.SetActive(false);
    }

    protected static void Run(float seconds) => Host.Run(seconds);

    protected static string ActiveScene => SceneManager.GetActiveScene().name;

    protected static bool Logged(string line) => Host.Log.Contains(line);

    protected static int Count(string line) => Host.Log.Count(l => l == line);

    /// <summary>The clicks that Play_Sound gave with that clip.</summary>
    protected static bool Clicked(AudioClip clip) => Logged("PlayOneShot " + clip.name);

    protected static void Enter(Component script, GameObject other, string message = "OnTriggerEnter") =>
        script.gameObject.SendMessage(message, other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());

    /// <summary>Sets a private serialized field, as the inspector does.</summary>
    protected static void Inspect(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
}
