/*
 * Assembles the fight scene's objects in code and wires the scripts' fields to them. Field
 * initializers run first and create the Manager object, both Fighter bundles and the win board, so
 * the constructor body can read their parts. The constructor then adds scripts to Manager and
 * fills PlayerSelected with both fighters' parts, the win board and two challenge rosters. It sets
 * up a fist hit detector for Player1, an impact object aimed at Player2 and a hide button for the
 * win board. Program and the tests fill PlayerPrefs, build a FightScene, then send Awake or other
 * messages to the objects it exposes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code the objects that the fight scene holds in the editor, and wires the scripts'
/// public fields as the scene file would. It does the host's part only: no game logic.
/// </summary>
public class FightScene
{
    /// <summary>
    /// Carries PlayerSelected, StartScript and RoundPoints. Sending Awake here reaches each of them
    /// that declares an Awake method, and this is how Program and the tests start the scene.
    /// </summary>
    public readonly GameObject Manager = new GameObject("Manager");
    /// <summary>
    /// The PlayerSelected on Manager, filled with both fighters' parts, the win board and the two
    /// challenge rosters.
    /// </summary>
    public readonly PlayerSelected Selected;
    /// <summary>
    /// Both fighters are built by field initializers, which run before the constructor body, so
    /// their parts exist when the constructor reads them.
    /// </summary>
    public readonly Fighter Player1 = new Fighter("Player1");
    public readonly Fighter Player2 = new Fighter("Player2");
    /// <summary>
    /// The same object is given to Selected.WinBoard and to the hide button as its target.
    /// </summary>
    public readonly GameObject WinBoardGO = new GameObject("WinBoard");
    /// <summary>
    /// Sits on its own object, with its own-side fields pointing at Player1's colliders and Enemy
    /// at Player2's root.
    /// </summary>
    public readonly HitDetector Fist;
    /// <summary>
    /// Aimed at Player2's head and body objects, which have Rigidbodies because Part was called
    /// with rigidbody true for both.
    /// </summary>
    public readonly ImpactScript Impact;
    public readonly HideGameObject HideButton;

    public FightScene()
    {
        // Only Player2's root gets an AI component, so GetComponent<AI> on Player1's root returns
        // null.
        Player2.Root.AddComponent<AI>();

        Selected = Manager.AddComponent<PlayerSelected>();
        Manager.AddComponent<StartScript>();
        // RoundPoints and WinBoard each get their own pair of name labels, separate from the
        // fighters' Name labels.
        RoundPoints points = Manager.AddComponent<RoundPoints>();
        points.Player1Name = NewText("RoundPointsPlayer1Name");
        points.Player2Name = NewText("RoundPointsPlayer2Name");

        WinBoard board = WinBoardGO.AddComponent<WinBoard>();
        board.NamePlayer1 = NewText("WinBoardPlayer1Name");
        board.NamePlayer2 = NewText("WinBoardPlayer2Name");
        Selected.WinBoard = WinBoardGO;

        // Arrays and materials are shared by reference, so changes to their contents made through
        // Selected show on the Fighter fields that Program and the tests read.
        Selected.Player1 = Player1.Root;
        Selected.PLayer1Meshs = Player1.Meshes;
        Selected.Player1Hair = Player1.Hair;
        Selected.Player1Beard = Player1.Beard;
        Selected.Player1Cloth = Player1.Cloth;
        Selected.Player1Body = Player1.Body;
        Selected.Player1Name = Player1.Name;
        Selected.Player1Flag = Player1.Flag;

        Selected.Player2 = Player2.Root;
        Selected.PLayer2Meshs = Player2.Meshes;
        Selected.Player2Hair = Player2.Hair;
        Selected.Player2Beard = Player2.Beard;
        Selected.Player2Cloth = Player2.Cloth;
        Selected.Player2Body = Player2.Body;
        Selected.Player2Name = Player2.Name;
        Selected.Player2Flag = Player2.Flag;

        // Stand-up roster: Surnames 0 to 2 with stats 40, 50 and 60. Hard-core roster: Surnames 3
        // to 5 with 70, 80 and 90 (40 + 10 × i + 30).
        Selected.StandUpChallangeGO = Challenge("StandUpChallangeGO", 0, 0);
        Selected.HardCoreChallangeGO = Challenge("HardCoreChallangeGO", 3, 30);

        // The fist belongs to Player1: the Own fields are Player1's colliders, Player is Player1's
        // root and Enemy is Player2's root.
        Fist = new GameObject("Player1Fist").AddComponent<HitDetector>();
        Fist.OwnHead = Player1.HeadCollider;
        Fist.OwnBody = Player1.BodyCollider;
        Fist.OwnLeftLeg = Player1.LeftLeg;
        Fist.OwnRightLeg = Player1.RightLeg;
        Fist.Player = Player1.Root;
        Fist.Enemy = Player2.Root;
        // Found because the Fighter constructor added an Animator to the root.
        Fist.PlayerAnim = Player1.Root.GetComponent<Animator>();

        Impact = new GameObject("Impact").AddComponent<ImpactScript>();
        Impact.ImpactForce = 500;
        Impact.Head = Player2.HeadCollider.gameObject;
        Impact.Body = Player2.BodyCollider.gameObject;

        // The target is the win board object itself, so hiding it changes WinBoardGO.activeSelf.
        HideButton = new GameObject("HideButton").AddComponent<HideGameObject>();
        HideButton.GameObjectToHide = WinBoardGO;
    }

    /// <summary>
    /// Parallel arrays, so index k gives a surname and its country. Challenge reads first to first
    /// + 2, so first may be at most 3.
    /// </summary>
    static readonly string[] Surnames = { "Santos", "Kowalski", "Okafor", "Volkov", "Tanaka", "Reyes" };
    static readonly string[] Countries = { "Brazil", "Poland", "Nigeria", "Russia", "Japan", "Mexico" };

    /// <summary>
    /// A challenge object whose EasyFighters are three fighters, Surnames[first] onward, each
    /// stage ten points stronger than the one before, all stats raised by extra.
    /// </summary>
    static GameObject Challenge(string name, int first, float extra)
    {
        GameObject challengeGO = new GameObject(name);
        StandUpChallange challenge = challengeGO.AddComponent<StandUpChallange>();
        // Builds stage i of the roster. For example, with first 3 and extra 30, stage 1 is
        // Surnames[4] with every stat 40 + 10 + 30 = 80.
        for (int i = 0; i < 3; i++)
        {
            // The GameObject is named after the surname, so roster entries can be told apart by
            // name.
            CareerFighter fighter = new GameObject(Surnames[first + i]).AddComponent<CareerFighter>();
            fighter.Surname = Surnames[first + i];
            fighter.CountryName = Countries[first + i];
            // Cloth and Skin names run 1 to 3 with the stage, MeshInt is the stage index 0 to 2,
            // and Hair runs 2 to 4.
            fighter.Cloth = "Cloth" + (i + 1);
            fighter.Skin = "Skin" + (i + 1);
            fighter.MeshInt = i;
            fighter.Hair = i + 2;
            fighter.HairColor = "black";
            fighter.Height = 1;
            fighter.BoxerStyle = 1;
            // Each fighter gets one special attack, numbered i + 1.
            fighter.SpecialAttacks.Add(i + 1);
            // The chained assignment gives Power, Health, Defense, Stamina and Speed one shared
            // value.
            fighter.Power = fighter.Health = fighter.Defense = fighter.Stamina = fighter.Speed = 40 + 10 * i + extra;
            challenge.EasyFighters.Add(fighter.gameObject);
        }
        return challengeGO;
    }

    /// <summary>
    /// Returns a bare label whose text stays null until something sets it.
    /// </summary>
    static Text NewText(string name)
    {
        return new GameObject(name).AddComponent<Text>();
    }

    /// <summary>
    /// One fighter's objects: the root with its scripts, the hit colliders, the meshes, hair
    /// and beard (entry 0 empty, as style 0 is none), materials, name and flag.
    /// </summary>
    public class Fighter
    {
        public readonly GameObject Root;
        public readonly Collider HeadCollider;
        public readonly Collider BodyCollider;
        public readonly Collider LeftLeg;
        public readonly Collider RightLeg;
        /// <summary>
        /// Every mesh slot is filled, unlike Hair and Beard. Valid hair indexes are 1 to 25 and
        /// valid beard indexes are 1 to 3.
        /// </summary>
        public readonly GameObject[] Meshes = new GameObject[3];
        public readonly GameObject[] Hair = new GameObject[26];
        public readonly GameObject[] Beard = new GameObject[4];
        /// <summary>
        /// A fresh material holds no textures or colours, so GetTexture returns null until a
        /// texture is set.
        /// </summary>
        public readonly Material Cloth = new Material();
        public readonly Material Body = new Material();
        public readonly Text Name;
        public readonly Image Flag;

        public Fighter(string name)
        {
            // Root components are added first, so code that looks them up on the root, such as the
            // Animator lookup in FightScene, finds them.
            Root = new GameObject(name);
            Root.AddComponent<InputScript>();
            Root.AddComponent<HealthScript>();
            Root.AddComponent<MotionPlayer>();
            Root.AddComponent<Animator>();
            // Head and body get the Head and Body tags and a Rigidbody, while the legs stay
            // Untagged and have none.
            HeadCollider = Part(name + "Head", "Head", true);
            BodyCollider = Part(name + "Body", "Body", true);
            LeftLeg = Part(name + "LeftLeg", "Untagged", false);
            RightLeg = Part(name + "RightLeg", "Untagged", false);
            for (int i = 0; i < Meshes.Length; i++)
            {
                Meshes[i] = new GameObject(name + "Mesh" + i);
                Meshes[i].AddComponent<SkinnedMeshRenderer>();
            }
            for (int i = 1; i < Hair.Length; i++)
            {
                Hair[i] = new GameObject(name + "Hair" + i);
                // A Renderer starts with one Material in materials, which PrintStyle and the
                // hair-colour tests read at index 0.
                Hair[i].AddComponent<Renderer>();
            }
            for (int i = 1; i < Beard.Length; i++)
            {
                Beard[i] = new GameObject(name + "Beard" + i);
                Beard[i].AddComponent<Renderer>();
            }
            Name = NewText(name + "Name");
            Flag = new GameObject(name + "Flag").AddComponent<Image>();
        }

        static Collider Part(string name, string tag, bool rigidbody)
        {
            // The tag is set through the object initializer, before any component is added.
            GameObject part = new GameObject(name) { tag = tag };
            if (rigidbody)
            {
                part.AddComponent<Rigidbody>();
            }
            // Returns the Collider, not the GameObject, and callers reach the object or its
            // Rigidbody through it.
            return part.AddComponent<Collider>();
        }
    }
}
