// The engine's part, played on the stand-ins of stubs/: builds the scenes the scripts load, runs the
// player loop at 50 frames a second of game time and takes the player's actions from standard input,
// one a line (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    /// <summary>The current scene's objects and prefabs, by name.</summary>
    static Dictionary<string, GameObject> objects;

    public static void Main()
    {
        // Builds and shows the first scene before any input is read, so the first line already
        // acts on a started car-select scene; the loop ends at the end of input or once a script
        // has called Application.Quit.
        Start();
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null) Do(line);
    }

    public static void Start()
    {
        // The layer list starts with Default alone, so adding Plane here, before any scene is
        // built, gives it index 1; Race puts Ground on that layer, and without this entry
        // NameToLayer would give -1.
        LayerMask.layers.Add("Plane");
        Scene("SelectCarScene", SelectCarScene);
        Scene("SelectLevel", SelectLevel);
        for (int car = 1; car <= 5; car++) Scene($"Car{car}_Level", Race);
        // Load builds the scene at once; the frame after it runs each script's Start, so the first
        // action meets scripts that have already started.
        Engine.Load("SelectCarScene");
        Engine.Frame();
    }

    /// <summary>One player action, then the frames it takes: one, or those of a wait.</summary>
    public static void Do(string line)
    {
        // Two empty words are appended so that word[1] and word[2] exist for any line: "crash"
        // becomes crash, "", "" and a blank line becomes three empty words, which falls through to
        // the help text.
        var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").Append("").ToArray();
        int frames = 1;
        // The scene before the action, compared at the end to tell whether the action or its
        // frames loaded another one.
        var screen = Engine.scene;
        // Cleared so that a message a script logs again during this action is printed, even though
        // it matches the last one logged.
        Debug.last = null;
        try
        {
            switch (word[0])
            {
                case "tap": Tap(word[1]); break;
                // A name other than Escape makes Enum.Parse throw; the catch below prints its
                // message, and the frame still runs.
                case "key": Input.keysDown.Add(Enum.Parse<KeyCode>(word[1])); break;
                // Only the x axis is set: "tilt -0.5" gives (-0.5, 0, 0), and y and z go back to
                // 0.
                case "tilt": Input.acceleration = new Vector3(Number(word[1]), 0, 0); break;
                case "slide": Find(word[1]).GetComponent<Slider>().value = Number(word[2]); break;
                case "center":
                    // Scales Level N's button to 1.6 and each of the other 20 to 1: "center 3"
                    // enlarges Level3_Button alone, and a number outside 1 to 20, or none, leaves
                    // all of them at 1.
                    for (int i = 1; i <= 20; i++) Find($"Level{i}_Button").transform.localScale = Vector3.one * (word[1] == "" + i ? 1.6f : 1);
                    break;
                case "speed": UnityEngine.Object.FindObjectOfType<RCCCarControllerV2>().speed = Number(word[1]); break;
                case "crash": Engine.Send(Find("PlayerCar"), "OnCollisionEnter", new Collision(Find("Ground").GetComponent<Collider>())); break;
                case "finish": Engine.Send(Find("FinishLine"), "OnTriggerEnter", Find("PlayerCar").GetComponent<Collider>()); break;
                // Seconds become frames at 50 a second, rounded: "wait 0.1" runs 5 frames and
                // "wait 1" runs 50, while "wait 0" or a negative time runs none.
                case "wait": frames = (int)Math.Round(Number(word[1]) * 50); break;
                case "show": Show(word[1]); break;
                case "prefs": Console.WriteLine(string.Join(", ", PlayerPrefs.all.OrderBy(p => p.Key).Select(p => $"{p.Key} = {p.Value}"))); break;
                default: Console.WriteLine("Actions: tap METHOD, key Escape, tilt X, slide NAME V, center N, speed V, crash, finish, wait S, show NAME, prefs"); break;
            }
        }
        catch (Exception e)
        {
            // Only the message is printed, and the frames still run; a failure inside a script's
            // own code is printed in full by Engine.Guard instead.
            Console.WriteLine(e.Message);
        }
        // Stops as soon as a script has quit, so no frame follows Application.Quit.
        for (int i = 0; i < frames && !Application.quit; i++) Engine.Frame();
        // A new scene gets its first frame, so that its scripts have started.
        if (Engine.scene != screen && !Application.quit) Engine.Frame();
    }

    /// <summary>An object of the scene by name, else a prefab.</summary>
    public static GameObject Find(string name) =>
        Engine.scene.FirstOrDefault(g => g.name == name) ?? objects.GetValueOrDefault(name) ?? throw new ArgumentException("no object " + name + " in this scene");

    /// <summary>
    /// Invariant culture makes "0.2" read the same under any locale; text that is not a number
    /// throws FormatException, which Do prints.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    /// <summary>Presses the button wired to a script's public method; a button named after it answers only while interactable.</summary>
    static void Tap(string method)
    {
        // Compared with false so that a method with no such button, which gives null here, is
        // still tapped; only an existing button that is not interactable blocks the tap.
        if (objects.GetValueOrDefault(method + "_Button")?.GetComponent<Button>().interactable == false)
        {
            Console.WriteLine(method + "_Button is not interactable");
            return;
        }
        // Takes the first script, in scene order and only on active objects, that has a public
        // parameterless method of that name; GetMethod with an empty type list skips overloads
        // that take parameters.
        var (script, handler) = Engine.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
            .Select(s => (s, s.GetType().GetMethod(method, Type.EmptyTypes))).FirstOrDefault(p => p.Item2 != null);
        // When no script matches, the tuple is default and script is null.
        if (script == null) throw new ArgumentException("no button for " + method + " in this scene");
        // Reflection wraps a handler's exception; Guard unwraps it and prints it while play goes
        // on.
        Engine.Guard(() => handler.Invoke(script, null));
    }

    static void Show(string name)
    {
        var go = Find(name);
        // Each component gives one part or an empty one, and unlisted types give nothing; the
        // transform is compared by its printed text, so a position of (0.001, 0, 0) prints as zero
        // and is left out.
        var parts = go.components.Select(c => c switch
        {
            Transform t => (t.position.ToString() == Vector3.zero.ToString() ? "" : "position " + t.position)
                + (t.rotation.eulerAngles.ToString() == Vector3.zero.ToString() ? "" : "rotation " + t.rotation.eulerAngles),
            Text t => $"text \"{t.text}\"",
            Slider s => "value " + s.value,
            Image i => "colour " + i.color,
            Button b => "interactable " + b.interactable,
            Animator a => "state " + a.state,
            AudioSource a => "volume " + a.volume,
            RCCUIController u => "input " + u.input,
            _ => "",
        });
        // Shown or hidden comes first and empty parts are dropped, so an object with only a
        // transform at the origin prints as just "NAME: shown" or "NAME: hidden".
        Console.WriteLine(name + ": " + string.Join(", ", parts.Prepend(go.activeInHierarchy ? "shown" : "hidden").Where(p => p != "")));
    }

    static void Scene(string name, Action build)
    {
        // The builder runs inside Engine.Load, where Awake is held back, so scripts wake only
        // after their fields are wired and the objects below are hidden.
        Engine.scenes[name] = () =>
        {
            // A fresh name table for each scene, so objects of the previous scene are no longer
            // found by name.
            objects = new Dictionary<string, GameObject>();
            // The three audio prefabs are made in every scene; Prefab keeps them in the table but
            // out of the scene, so they can be found by name and cloned by Instantiate but get no
            // frames themselves.
            Prefab("MusicVolumeAudioSource", typeof(AudioSource), typeof(ChangeMusicVolume));
            Prefab("SoundFxVolumeAudioSource", typeof(AudioSource), typeof(ChangeSoundFxVolume));
            Prefab("ButtonClickAudioSource", typeof(AudioSource));
            build();
            // Every script's public field takes the scene's object of the field's name (its component
            // for a component field); what the scene names and does not hold yet is made here.
            foreach (var script in Engine.scene.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()))
                foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    if (field.FieldType == typeof(GameObject)) field.SetValue(script, Obj(field.Name));
                    else if (typeof(Component).IsAssignableFrom(field.FieldType))
                        field.SetValue(script, Obj(field.Name).GetComponent(field.FieldType) ?? Obj(field.Name).AddComponent(field.FieldType));
            // Runs after wiring, so objects the wiring made are hidden too; because they are
            // hidden before Load's Wake, their scripts do not wake yet.
            foreach (var go in objects.Values.Where(g => g.name.StartsWith("_Level") || g.name.Contains("Fill"))) go.SetActive(false);
        };
    }

    static GameObject Obj(string name, params Type[] components)
    {
        // Reuses an object of that name if one exists; components are added on every call, so
        // asking twice for the same type under one name gives that object two of them.
        if (!objects.TryGetValue(name, out var go)) objects[name] = go = new GameObject(name);
        foreach (var type in components) go.AddComponent(type);
        return go;
    }

    /// <summary>
    /// Removed from the scene list after the constructor added it: it gets no frames and
    /// FindObjectOfType misses it, but Find and field wiring still reach it by name.
    /// </summary>
    static void Prefab(string name, params Type[] components) => Engine.scene.Remove(Obj(name, components));

    static void SelectCarScene()
    {
        Obj("SelectCarManager", typeof(SelectCarManager));
        Obj("Purchaser", typeof(Purchaser));
        for (int car = 1; car <= 5; car++) Obj("Car" + car, typeof(CarRotation));
        Obj("SettingPanel", typeof(Animator));
        Obj("MoreCoinsPanel", typeof(Animator));
        foreach (var slider in new[] { "MasterVolumeSlider", "MusicVolumeSlider", "SoundFxVolumeSlider" }) Obj(slider, typeof(Slider));
        Obj("TiltImage", typeof(Image));
        Obj("TouchImage", typeof(Image));
        Obj("ExitPanel").SetActive(false);
        // Only Car1 shows at first; the other cars and their details stay hidden until browsed.
        foreach (var hidden in new[] { "Car2", "Car3", "Car4", "Car5", "Car2Details", "Car3Details", "Car4Details", "Car5Details" }) Obj(hidden).SetActive(false);
    }

    static void SelectLevel()
    {
        Obj("SelectLevelManager", typeof(SelectLevelManager));
        Obj("LoadingScree").SetActive(false);
    }

    static void Race()
    {
        foreach (var particles in new[] { "ParticleSystem0", "ParticleSystem1", "ParticleSystem2" }) Prefab(particles);
        Obj("LevelManager", typeof(LevelManager));
        // Tagged Player so that FindGameObjectWithTag("Player") returns it.
        Obj("PlayerCar", typeof(Collider), typeof(RCCCarControllerV2), typeof(Rigidbody), typeof(GameOver)).tag = "Player";
        Obj("cam", typeof(Camera), typeof(RCCCarCamera));
        Obj("FinishLine", typeof(Collider), typeof(LevelCompleted));
        Obj("AccelerometerInput", typeof(AccelerometerInput));
        Obj("Fan", typeof(FanRotate));
        Obj("Purchaser", typeof(Purchaser));
        // Layer 1, from the Plane entry added in Start.
        Obj("Ground", typeof(Collider)).layer = LayerMask.NameToLayer("Plane");
        Obj("UpgradePanel", typeof(Animator));
        foreach (var control in new[] { "gas", "brake", "right", "left" }) Obj(control, typeof(RCCUIController));
        foreach (var panel in new[] { "LevelComplete", "GameOverPanel", "PausePanel" }) Obj(panel).SetActive(false);
    }
}
