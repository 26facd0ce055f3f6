using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The editor's part: builds the game's one scene in code, with every serialized reference
/// assigned, as the stand-in engine's scene builder. The example and the tests both start here.
/// </summary>
public static class GameScene
{
    // Fields that name one shared object under another spelling.
    static readonly string[][] Shared =
    {
        new[] { "MainCam", "Main Camera" }, new[] { "Maincam", "Main Camera" }, new[] { "MainCamera", "Main Camera" },
        new[] { "joystick", "Joystick" },
    };

    /// <summary>
    /// A new run of the game at levelno with the character Count, played for one frame. Its statics
    /// start as a new process has them; scene reloads within the run keep them.
    /// </summary>
    public static void Launch(int levelno, int count)
    {
        PlayVideo.firstLaunch = true;
        QuestManager.nextLevelno = -1;
        Engine.Launch("Game", () => Build(levelno, count));
        Engine.Frame();
    }

    public static GameObject Find(string name)
    {
        return Engine.scene.FirstOrDefault(g => g.name == name);
    }

    static void Build(int levelno, int count)
    {
        var quest = new GameObject("QuestManager");
        var questManager = quest.AddComponent<QuestManager>();
        questManager.levelno = levelno;
        questManager.CameraObject = Enumerable.Range(0, 5).Select(i => Hidden("CameraObject" + i)).ToArray();
        questManager.Level = Enumerable.Range(0, 11).Select(LevelParent).ToArray();
        var respawn = quest.AddComponent<RespawnEnemy>();
        respawn.Enemys = new[] { Touchable("Enemy1"), Touchable("Enemy2") };
        respawn.SpwanPoints = Enumerable.Range(1, 3).Select(i => new GameObject("SpawnPoint" + i)).ToArray();
        for (int i = 0; i < 3; i++)
        {
            respawn.SpwanPoints[i].transform.position = new Vector3(10 * (i + 1), 0, 0);
        }

        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>().fieldOfView = 50;
        camera.AddComponent<VehicleCamera>();
        new GameObject("Joystick").AddComponent<EasyJoystick>();
        new GameObject("Cfpp").AddComponent<TouchController>().touchZones = new[] { new TouchZone(), new TouchZone() };
        new GameObject("Player").AddComponent<Ikscript>();
        foreach (var name in new[] { "Vehicle", "vehicle1", "vehicle2", "Vehicle3", "Vehicle4" })
        {
            var car = Touchable(name);
            car.tag = "Vehicle";
            car.AddComponent<MapMarker>();
        }
        foreach (var name in new[] { "LilyLevel6Model", "Jayden3", "Jayden2" })
        {
            new GameObject(name).AddComponent<AIfriendC>();
        }
        for (int i = 1; i <= 3; i++)
        {
            Touchable("Particle" + i).tag = "Particle";
        }

        var hero = Touchable("Hero");
        hero.AddComponent<PlayerCollisionOtherObjects>();
        hero.AddComponent<TakeSelfi>().RecImages = new[] { new GameObject("RecImage0"), new GameObject("RecImage1") };
        hero.AddComponent<PlayerToVehicle>();
        hero.AddComponent<Terrainobj>();
        hero.AddComponent<Sprint>();
        hero.AddComponent<PlayerOn>().Count = count;
        hero.AddComponent<AudioSource>();
        hero.AddComponent<AttackTriggerC>();
        hero.AddComponent<PlayerMecanimAnimationC>();
        hero.AddComponent<AxeAttack>();
        new GameObject("PlayVideo").AddComponent<PlayVideo>();

        var game = typeof(QuestManager).Assembly;
        foreach (var component in Engine.scene.ToList().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(c => c.GetType().Assembly == game))
        {
            foreach (var field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null && field.GetCustomAttribute<HideInInspector>() == null)
                {
                    field.SetValue(component, Placeholder(field));
                }
            }
        }
        // The prompt line, like the camera objects, shows when a level shows it.
        Find("NotifyPanel").SetActive(false);
    }

    // The object named after the field, or its shared object, made blank where it is missing.
    static UnityEngine.Object Placeholder(FieldInfo field)
    {
        string name = Shared.Where(s => s[0] == field.Name).Select(s => s[1]).FirstOrDefault() ?? field.Name;
        if (field.FieldType == typeof(AnimationClip) || field.FieldType == typeof(AudioClip))
        {
            var clip = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
            clip.name = name;
            return clip;
        }
        if (field.FieldType == typeof(Animator))
        {
            // On its character's object: NoahAnim on Noah, LilyLevel6anim on LilyLevel6Model.
            string owner = name.Length > 4 ? name.Substring(0, name.Length - 4) : name;
            name = Find(owner) == null && Find(owner + "Model") != null ? owner + "Model" : owner;
        }
        if (name.StartsWith("FinishObject"))
        {
            name = "FinishPoint" + name.Substring("FinishObject".Length);
            if (Find(name) == null)
            {
                Touchable(name).AddComponent<MapMarker>();
            }
        }
        var gameObject = Find(name);
        if (gameObject == null)
        {
            // Each at a spot of its own, so that a spot tells where something was put.
            gameObject = new GameObject(name);
            gameObject.transform.position = new Vector3(Engine.scene.Count, 0, 0);
        }
        if (field.FieldType == typeof(GameObject))
        {
            return gameObject;
        }
        return gameObject.GetComponent(field.FieldType) ?? gameObject.AddComponent(field.FieldType);
    }

    static GameObject Touchable(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.AddComponent<Collider>();
        return gameObject;
    }

    static GameObject Hidden(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    // The parent of a level's hidden objects, which the particles reveal one by one.
    static GameObject LevelParent(int levelno)
    {
        var parent = new GameObject("Level" + levelno);
        for (int i = 0; i < 2; i++)
        {
            Hidden("Level" + levelno + "Object" + i).transform.SetParent(parent.transform);
        }
        return parent;
    }
}
