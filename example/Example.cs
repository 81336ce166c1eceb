// Does Unity's part for the game: builds the scenes "Menu", "GamePlay" and "Pay" in code, loads
// the one named by the argument (default "Menu") and turns the commands read from standard input
// into frames, button presses, input and contacts (see the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Kamgam.SplinterCell;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Example
{
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    // Fields that name the same object in the scene, by the name the object carries.
    static readonly Dictionary<string, string> Shared = new Dictionary<string, string>
    {
        ["joystick"] = "Joysticks", ["Jostick"] = "Joysticks", ["PunchObj"] = "Punch",
        ["RunObj"] = "Run", ["RunButton"] = "Run", ["tut111"] = "tut11", ["tut000"] = "tut00",
        ["tu222"] = "tut22", ["DefendButton"] = "DefedBuutonn", ["ShieldAttackButton"] = "shielattackingButton",
        ["CameraForLevelOne"] = "ForLevelOneCamera", ["Tutorial"] = "MainTutorialObj", ["Health"] = "Player",
    };

    public static void Main(string[] args)
    {
        Open(args.Length > 0 ? args[0] : "Menu");
        for (string line; !EngineHost.Quit && (line = Console.ReadLine()) != null;)
        {
            Console.WriteLine("> " + line);
            Run(line);
        }
    }

    public static void Open(string scene)
    {
        EngineHost.Scenes["Menu"] = () => Wire(Obj("MenuManager", typeof(MenuManager)));
        EngineHost.Scenes["GamePlay"] = GamePlayScene;
        EngineHost.Scenes["Pay"] = () => Obj("Pay", typeof(GamePlay).Assembly.GetType("Facebook.Unity.Example.Pay"));
        EngineHost.Load(scene);
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var rest = words.Length > 1 ? line.Substring(line.IndexOf(words[1], line.IndexOf(words[0]) + words[0].Length)) : "";
        try
        {
            switch (words.FirstOrDefault())
            {
                case "frames":
                    for (int i = 0; i < int.Parse(words[1]) && !EngineHost.Quit; i++)
                        EngineHost.Frame(words.Length > 2 ? float.Parse(words[2], Invariant) : 0.1f);
                    break;
                case "click": Click(words[1], words.Skip(2).ToArray()); break;
                case "set": Set(words[1], words[2]); break;
                case "touch": EngineHost.Contact("OnTriggerEnter", Find(words[1]), Find(words[2])); break;
                case "leave": EngineHost.Contact("OnTriggerExit", Find(words[1]), Find(words[2])); break;
                case "hit": EngineHost.Contact("OnCollisionEnter", Find(words[1]), Find(words[2])); break;
                case "type": GUILayout.Typed = rest; EngineHost.Frame(0.1f); break;
                case "press": GUILayout.Pressed = rest; EngineHost.Frame(0.1f); break;
                case "show": foreach (var name in words.Skip(1)) Show(name); break;
                case null: break;
                default: Console.WriteLine("Unknown command: " + line); break;
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Exception: " + (e.InnerException ?? e).Message);
        }
    }

    public static GameObject Find(string name) => EngineHost.Objects.FirstOrDefault(o => o.name == name);

    static void GamePlayScene()
    {
        var player = Obj("Player", typeof(HealthSystem), typeof(PlayerCombat), typeof(MoveBehaviour), typeof(BoxCollider),
            typeof(Money), typeof(AudioSource));
        player.tag = "Player";
        Under(player, "Foot", typeof(PlayerKickP), typeof(BoxCollider));
        var controller = Obj("GameController", typeof(GamePlay), typeof(IndicatorScript), typeof(Ralnetia.OffScreenIndicator),
            typeof(ForLevelOne));
        controller.GetComponent<GamePlay>().PlayerPoints = Points("PlayerPoints", 20).Select(t => t.gameObject).ToArray();
        for (int i = 1; i <= 20; i++) Obj("L" + i).SetActive(false);

        Obj("MoneyPickup", typeof(BoxCollider), typeof(bl_MiniMapItem)).tag = "Money";
        Obj("HealthC", typeof(Health), typeof(BoxCollider));
        Under(Obj("L3"), "Ring1", typeof(Particles), typeof(BoxCollider), typeof(bl_MiniMapItem));
        Under(Obj("L3"), "Ring2", typeof(Particles), typeof(BoxCollider), typeof(bl_MiniMapItem));
        Under(Obj("L5"), "Hospital", typeof(Hospital), typeof(BoxCollider), typeof(bl_MiniMapItem));
        Enemy("L5", "Enemy");
        Enemy("L1", "ForLevelOneEnemy");
        Under(Obj("L1"), "TutorialZone", typeof(OnTriggerSCript), typeof(BoxCollider), typeof(ParticleSystem), typeof(bl_MiniMapItem));
        Under(Obj("L1"), "Nextpos").transform.position = new Vector3(0, 0, 20);
        Under(Obj("L1"), "RunTutZone", typeof(OnTriigerRunTUT), typeof(BoxCollider));
        Obj("Run", typeof(BoxCollider));
        Obj("MaionCamera", typeof(ThirdPersonOrbitCam));

        var car = Obj("Car", typeof(MoveObjects), typeof(NavMeshAgent), typeof(Animation), typeof(BoxCollider));
        for (int i = 1; i <= 4; i++) Under(car, "Wheel" + i, typeof(wheelRotate));
        car.GetComponent<MoveObjects>().points = Points("CarPoint", 3);
        Obj("Human", typeof(HumanAI), typeof(NavMeshAgent), typeof(Animator), typeof(BoxCollider))
            .GetComponent<HumanAI>().Points = Points("HumanPoint", 3);

        foreach (var go in EngineHost.Objects.ToList()) Wire(go);
        foreach (var name in new[] { "Des1", "Des2", "RatePnl", "TutorialPnl", "CompletePnl", "FailPnl", "PausePnl",
                     "LoadingPnl", "InGameDes", "GreenPoint", "DroDes", "tut11", "Joysticks", "kicktut", "shieldtut", "defendtut" })
            Find(name).SetActive(false);
    }

    static void Enemy(string level, string name)
    {
        var enemy = Under(Obj(level), name, typeof(EnemyAI), typeof(Animator), typeof(AudioSource), typeof(BoxCollider));
        enemy.tag = "Enemy";
        enemy.GetComponent<EnemyAI>().Health = 6;
        enemy.SetActive(false);
    }

    // Route points laid 10 units apart along x.
    static Transform[] Points(string name, int count) => Enumerable.Range(1, count).Select(i =>
    {
        var point = Obj(name + i).transform;
        point.position = new Vector3(10 * i, 0, 10);
        return point;
    }).ToArray();

    static GameObject Obj(string name, params Type[] components)
    {
        var go = Find(name) ?? new GameObject(name);
        foreach (var type in components)
            if (go.GetComponent(type) == null) go.AddComponent(type);
        return go;
    }

    static GameObject Under(GameObject parent, string name, params Type[] components)
    {
        var go = Obj(name, components);
        go.transform.parent = parent.transform;
        return go;
    }

    // Fills the empty public fields of the game's components as the scene would: each with the
    // object of its name, or a clip of its name, or an empty list.
    static GameObject Wire(GameObject go)
    {
        foreach (var c in go.GetComponents<Component>().Where(c => c.GetType().Assembly == typeof(GamePlay).Assembly))
            foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.GetValue(c) != null) continue;
                var name = Shared.TryGetValue(f.Name, out var shared) ? shared : f.Name;
                if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(name));
                else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, new AudioClip { name = f.Name });
                else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(c, Obj(name, f.FieldType).GetComponent(f.FieldType));
                else if (f.FieldType.IsArray) f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
            }
        return go;
    }

    static (Type type, string member) Member(string path)
    {
        var dot = path.LastIndexOf('.');
        var name = path.Substring(0, dot);
        var type = typeof(GamePlay).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes())
            .First(t => t.Name == name || t.FullName == name);
        return (type, path.Substring(dot + 1));
    }

    // The component of that type on the first active object that has one.
    static object Target(Type type) =>
        EngineHost.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null)
        ?? throw new InvalidOperationException("no active " + type.Name);

    static void Click(string path, string[] args)
    {
        var (type, name) = Member(path);
        var method = type.GetMethods().First(m => m.Name == name && m.GetParameters().Length == args.Length);
        var values = method.GetParameters().Select((p, i) => Value(args[i], p.ParameterType)).ToArray();
        method.Invoke(method.IsStatic ? null : Target(type), values);
    }

    static void Set(string path, string text)
    {
        var (type, name) = Member(path);
        var field = type.GetField(name);
        field.SetValue(field.IsStatic ? null : Target(type), Value(text, field.FieldType));
    }

    static object Value(string text, Type type)
    {
        if (type != typeof(Vector3)) return Convert.ChangeType(text, type, Invariant);
        var v = text.Split(',').Select(s => float.Parse(s, Invariant)).ToArray();
        return new Vector3(v[0], v[1], v[2]);
    }

    static void Show(string name)
    {
        if (name == "prefs")
        {
            Console.Write(File.Exists(PlayerPrefs.Path) ? File.ReadAllText(PlayerPrefs.Path) : "");
            return;
        }
        var go = Find(name);
        if (go == null)
        {
            Console.WriteLine(name + ": none");
            return;
        }
        var text = go.GetComponent<Text>();
        var slider = go.GetComponent<Slider>();
        Console.WriteLine(name + ": " + (go.activeInHierarchy ? "active" : "inactive")
            + (text != null ? " \"" + text.text + "\"" : "") + (slider != null ? " " + slider.value.ToString(Invariant) : ""));
    }
}
