// The host's part: Unity would load these scenes from the project's scene files. They hold every
// object, tag, component and Inspector reference that the scripts use, with blank placeholder
// textures that carry a name.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Later steps look earlier objects up by name with GameObject.Find, so the order of creation
/// matters and names must be unique within a scene.
/// </summary>
static class Scenes
{
    /// <summary>Per level, what LevelBlocks/LevelN holds: "name" or "name:tag"; a name X_Ln is tagged X.</summary>
    static readonly string[] Blocks =
    {
        "h1:hole|r1|Snow:Snow|SnowRoad|rock",
        "hole(1):hole",
        "hole (3):hole|SnowRoad",
        "hole_L4|SnowRoad|Snow2_L4",
        "hole (5):hole|SnowRoad",
        "",
        "hole_L7|SnowRoad",
        "hole (8):hole|SnowRoad",
        "hole_L9",
        "hole (10):hole",
        "hole (11):hole|SnowRoad|Snow4_L11|Snow5_L11|Cube1_L11",
        "hole (12):hole",
        "",
        "hole_L14|SnowRoad|Snow1_L14|Snow3_L14|Snow6_L14",
        "hole (15):hole",
    };

    /// <summary>The levels whose flow has a TakeSnow step.</summary>
    static readonly int[] TakeSnowLevels = { 1, 2, 3, 4, 5, 7, 8, 10, 12, 14, 15 };

    /// <summary>The truck body parts that BodyRotation's sliders 0..8 turn: name, parent, hinge axis.</summary>
    static readonly (string part, string parent, Vector3 axis)[] Parts =
    {
        ("Cabin_2", "Snow_Plow_2", Vector3.up), ("Boom_2", "Cabin_2", Vector3.right),
        ("Arm_2", "Boom_2", Vector3.right), ("Bucket_2", "Arm_2", Vector3.right),
        ("Bucket_3", "Snow_Plow_3", Vector3.right),
        ("Arm_4", "Snow_Plow_4", Vector3.right), ("Bucket_4", "Arm_4", Vector3.right),
        ("Bed_5", "Snow_Plow_5", Vector3.right), ("Gate_5", "Bed_5", Vector3.right),
    };

    /// <summary>The loads: each rides in a truck's bucket or bed.</summary>
    static readonly (string load, string parent)[] Loads =
    {
        ("Handle_1", "Bucket_2"), ("Handle_3", "Bucket_3"), ("Handle_4", "Bucket_4"), ("Handle_5", "Bed_5"),
    };

    /// <summary>
    /// Every scene gets forSound and the Add object; only Splash and Loading add more, and any
    /// other name builds just these two.
    /// </summary>
    public static void Build(string name)
    {
        // The five audio sources are children of forSound, which GameOver finds by that name.
        var sound = Obj("forSound").AddComponent<BGSound>();
        sound.BGMusic = Obj("BGMusic", sound.transform).AddComponent<AudioSource>();
        sound.PlayAreaMusic = Obj("PlayAreaMusic", sound.transform).AddComponent<AudioSource>();
        sound.ButtonClick = Obj("ButtonClick", sound.transform).AddComponent<AudioSource>();
        sound.CarEngine = Obj("CarEngine", sound.transform).AddComponent<AudioSource>();
        sound.CarEngineSound = Obj("CarEngineSound", sound.transform).AddComponent<AudioSource>();
        Obj("Add").AddComponent<GoogleMobileAdsDemoScript>();
        if (name == "Splash")
        {
            var menu = Obj("Menu").AddComponent<SelectCar>();
            // MusicOnOff is a RawImage under MenuCanvas, which has no parent.
            menu.MusicOnOff = UI<RawImage>("MusicOnOff", UI<Canvas>("MenuCanvas", null).transform);
            // Index 0 is the off texture and index 1 the on texture.
            menu.MusicT = new[] { new Texture("MusicOff"), new Texture("MusicOn") };
        }
        else if (name == "Loading")
        {
            Loading();
        }
    }

    /// <summary>
    /// Canvases come first because buttons and texts hang under them, trucks before Parts because
    /// each part finds its parent by name, and level blocks before the rock and r1 scripts.
    /// </summary>
    static void Loading()
    {
        // All play-area scripts share MainCamera, so CarCamera, GameOver and SteeringWheel find
        // this same PlayArea with GetComponent.
        GameObject cam = Obj("MainCamera");
        cam.AddComponent<Camera>();
        var play = cam.AddComponent<PlayArea>();
        cam.AddComponent<CarCamera>();
        cam.AddComponent<SteeringWheel>();
        var touch = cam.AddComponent<EventTriggerSetUp>();
        cam.AddComponent<GameOver>();
        var body = cam.AddComponent<BodyRotation>();

        play.SelectLevel = UI<Canvas>("SelectLevel", null);
        play.PlayAreaMenu = UI<Canvas>("PlayAreaMenu", null);
        play.TaskAlert = UI<Canvas>("TaskAlert", null);
        play.Pause = UI<Canvas>("Pause", null);
        play.TimesUp = UI<Canvas>("TimesUp", null);
        play.LevelFailed = UI<Canvas>("LevelFailed", null);
        // FailedText hangs under LevelFailed with no PlayArea field pointing at it.
        UI<Animation>("FailedText", play.LevelFailed.transform);
        play.LevelCompleted = UI<Canvas>("LevelCompleted", null);
        play.RateUsALert = UI<Canvas>("RateUsALert", null);

        // Level select: two pages of ten level buttons, each with its lock, stars and best time.
        Transform select = play.SelectLevel.transform;
        play.Panel1 = UI<Animation>("Panel1", select);
        play.Panel2 = UI<Animation>("Panel2", select);
        play.locks = new RawImage[20];
        play.StarsC = new RawImage[20];
        play.LowestTime = new Text[20];
        // Buttons 0 to 9 go on Panel1 and 10 to 19 on Panel2; names count from 1, so locks[0] is
        // Lock1 on LevelButton1.
        for (int i = 0; i < 20; i++)
        {
            Transform button = UI<Button>("LevelButton" + (i + 1), (i < 10 ? play.Panel1 : play.Panel2).transform).transform;
            play.locks[i] = UI<RawImage>("Lock" + (i + 1), button);
            play.StarsC[i] = UI<RawImage>("Stars" + (i + 1), button);
            play.LowestTime[i] = UI<Text>("LowestTime" + (i + 1), button);
        }
        // First 0 and count 4 give Stars0 to Stars3.
        play.starT = Textures("Stars", 0, 4);
        play.Left = UI<Button>("Left", select);
        play.Right = UI<Button>("Right", select);

        // The mission card.
        play.MissionText = UI<Text>("MissionText", play.TaskAlert.transform);
        play.MissionNoImg = UI<RawImage>("MissionNo", play.TaskAlert.transform);
        play.LevelNorawimg = UI<RawImage>("LevelNo", play.TaskAlert.transform);
        // Fifteen textures named from 1, so index 0 is MissionNo1, for level 1.
        play.MissionNoT = Textures("MissionNo", 1, 15);
        play.LevelNoText = Textures("LevelNo", 1, 15);
        play.LevelAnimT = Textures("LevelAnim", 1, 15);

        // The play area's controls.
        Transform menu = play.PlayAreaMenu.transform;
        play.timer = UI<Text>("Timer", menu);
        play.LevelAnimImg = UI<RawImage>("LevelAnimImg", menu);
        play.LevelAnim = play.LevelAnimImg.gameObject.AddComponent<Animation>();
        play.AccB = UI<RawImage>("Accelerator", menu);
        play.BrakeB = UI<RawImage>("Brake", menu);
        play.SteeringB = UI<RawImage>("Steering", menu);
        // SteeringWheel measures the pointer's angle around this point; with PlayAreaMenu at the
        // origin, a pointer at (250, 150) is at 0 degrees and one at (150, 250) at 90.
        play.SteeringB.transform.localPosition = new Vector3(150, 150, 0);
        // The accelerator and brake are EventTriggerSetUp's two elements.
        touch.UI_Element = play.AccB;
        touch.UI_Element1 = play.BrakeB;
        // ReverseDot and RollerText are shared: every truck's CarDriver gets the same two objects.
        var reverseDot = UI<RawImage>("ReverseDot", menu);
        var rollerText = UI<Animation>("RollerText", menu);
        // Slider0 to Slider8 line up with Parts by index, so slider i turns Parts[i].
        body.RotationSlider = Enumerable.Range(0, 9).Select(i => UI<Slider>("Slider" + i, menu)).ToArray();
        foreach (Slider slider in body.RotationSlider)
        {
            // BodyRotation uses the value as degrees, so a part turns at most 90 degrees about its
            // axis.
            slider.maxValue = 90;
        }

        // One hole material goes to every load and to r1's script; Hole is the unfilled texture
        // and HoleFilled the filled one.
        play.holee = new Material(Shader.Find("Standard")) { name = "HoleMaterial" };
        play.abcoriganal = new Texture("Hole");
        var filled = new Texture("HoleFilled");

        // The seven trucks, UserCar[0..6], each with four wheels and its front camera.
        play.UserCar = new GameObject[7];
        // CameraFront[i] belongs to UserCar[i]; names count from 1, so index 0 is Snow_Plow_1.
        play.CameraFront = new Camera[7];
        for (int i = 0; i < 7; i++)
        {
            string n = "_" + (i + 1);
            GameObject truck = Obj("Snow_Plow" + n);
            // Trucks stand 10 apart along x at z -100: index 2 is at (20, 0, -100).
            truck.transform.position = new Vector3(10 * i, 0, -100);
            truck.AddComponent<Rigidbody>();
            truck.AddComponent<BoxCollider>();
            var driver = truck.AddComponent<CarDriver>();
            // Each wheel's name carries the truck's suffix, as in FL_1, so names stay unique
            // across trucks.
            driver.FrontLeftWheel = Obj("FL" + n, truck.transform).AddComponent<WheelCollider>();
            driver.FrontRightWheel = Obj("FR" + n, truck.transform).AddComponent<WheelCollider>();
            driver.RearLeftWheel = Obj("RL" + n, truck.transform).AddComponent<WheelCollider>();
            driver.RearRightWheel = Obj("RR" + n, truck.transform).AddComponent<WheelCollider>();
            driver.FL = driver.FrontLeftWheel.transform;
            driver.FR = driver.FrontRightWheel.transform;
            driver.RL = driver.RearLeftWheel.transform;
            driver.RR = driver.RearRightWheel.transform;
            driver.ReverseDot = reverseDot;
            driver.rollertext = rollerText;
            play.UserCar[i] = truck;
            play.CameraFront[i] = Obj("CameraFront" + n, truck.transform).AddComponent<Camera>();
        }
        // Parts are built in array order, so a part whose parent is an earlier part, such as
        // Boom_2 under Cabin_2, finds it already made.
        foreach (var (part, parent, _) in Parts)
        {
            GameObject o = Obj(part, GameObject.Find(parent).transform);
            // Each part sits 1 up and 1 forward of its parent.
            o.transform.localPosition = new Vector3(0, 1, 1);
            // Only Bucket_2, Bucket_3 and Bucket_4 get a collider and SnowPlowTruckHandle; Bed_5
            // gets neither.
            if (part.StartsWith("Bucket"))
            {
                o.AddComponent<BoxCollider>();
                o.AddComponent<SnowPlowTruckHandle>();
            }
        }
        // Found again in Parts order, so RotationPart[i] and RotationAxis[i] match slider i.
        body.RotationPart = Parts.Select(p => GameObject.Find(p.part).transform).ToArray();
        body.RotationAxis = Parts.Select(p => p.axis).ToArray();
        foreach (var (load, parent) in Loads)
        {
            // Each load is a capsule named and tagged as itself, as Handle_1 tagged Handle_1,
            // inside its bucket or bed.
            GameObject o = Piece<CapsuleCollider>(load, load, GameObject.Find(parent).transform);
            o.AddComponent<SnowPos>();
            var hole = o.AddComponent<collidehole>();
            hole.holee = play.holee;
            hole.abc = filled;
            hole.abcoriganal = play.abcoriganal;
        }

        // The level roots, Level1..15 under LevelBlocks and under LevelParkingPlace.
        play.LevelBlocks = Obj("LevelBlocks").transform;
        play.LevelParkingPlace = Obj("LevelParkingPlace").transform;
        play.LevelRB = new List<Transform>();
        play.LevelPP = new List<Transform>();
        // Both roots get children named Level1 to Level15, so a GameObject.Find on such a name
        // matches more than one object.
        for (int level = 1; level <= 15; level++)
        {
            Transform root = Obj("Level" + level, play.LevelBlocks).transform;
            // The empty strings for levels 6 and 13 give no blocks, through RemoveEmptyEntries.
            foreach (string entry in Blocks[level - 1].Split('|', System.StringSplitOptions.RemoveEmptyEntries))
            {
                string[] p = entry.Split(':');
                // The tag follows a colon when one is given, else the text before _L, else
                // Untagged: h1:hole is tagged hole, Snow2_L4 Snow2, SnowRoad Untagged.
                Piece<BoxCollider>(p[0], p.Length > 1 ? p[1] : p[0].Contains("_L") ? p[0].Split("_L")[0] : "Untagged", root);
            }
        }
        for (int level = 1; level <= 15; level++)
        {
            Transform root = Obj("Level" + level, play.LevelParkingPlace).transform;
            // Every level gets a ParkPlace and a Water marker, as ParkPlace_L1 tagged ParkPlace.
            Piece<BoxCollider>("ParkPlace_L" + level, "ParkPlace", root);
            Piece<BoxCollider>("Water_L" + level, "Water", root);
            // Levels 6, 9, 11 and 13 get no TakeSnow marker.
            if (TakeSnowLevels.Contains(level))
            {
                Piece<BoxCollider>("TakeSnow_L" + level, "TakeSnow", root);
            }
        }
        // rock and r1 exist only in level 1's blocks, so these lookups depend on that entry.
        GameObject.Find("rock").AddComponent<pospop>();
        var touch1 = GameObject.Find("r1").AddComponent<touchobjlevel1>();
        touch1.holee = play.holee;
        touch1.aa = filled;
        touch1.abcoriganal = play.abcoriganal;
    }

    static GameObject Obj(string name, Transform parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        // A new object starts at its parent's origin, or at the world origin when it has no
        // parent.
        o.transform.localPosition = Vector3.zero;
        return o;
    }

    /// <summary>A UI object: its transform is a RectTransform.</summary>
    static T UI<T>(string name, Transform parent) where T : Component, new()
    {
        // Made with a RectTransform, so scripts reading rectTransform, such as SteeringWheel, get
        // one.
        var o = new GameObject(name, typeof(RectTransform));
        o.transform.parent = parent;
        return o.AddComponent<T>();
    }

    /// <summary>A mesh with a collider: a hole, a road piece, a marker, a load.</summary>
    static GameObject Piece<T>(string name, string tag, Transform parent) where T : Collider, new()
    {
        GameObject o = Obj(name, parent);
        o.tag = tag;
        // Blocks and markers get a BoxCollider and the loads a CapsuleCollider, as type T.
        o.AddComponent<MeshRenderer>();
        o.AddComponent<T>();
        return o;
    }

    static Texture[] Textures(string name, int first, int count)
    {
        // Names number from first: Textures("LevelNo", 1, 15) gives LevelNo1 to LevelNo15.
        return Enumerable.Range(first, count).Select(i => new Texture(name + i)).ToArray();
    }
}
