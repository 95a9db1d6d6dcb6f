using System.Reflection;
using Charactor;
using Manager;
using PressurePoint;
using SelectObject;
using UI;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Sets up TitleScene and GameScene in code, as the engine's scene files would, with only the
    /// objects, components and field values that the game's scripts use. Art and sounds are blank
    /// placeholders that carry a name.
    /// </summary>
    public static class Scenes
    {
        /// <summary>
        /// The face areas that SelectManager matches by name, their positions, and SpriteManager's
        /// field for each.
        /// </summary>
        static readonly (string name, float x, float y, string field)[] areas =
        {
            ("Forehead", 0, 2, "foreheadObj"), ("Eye_Left", -1, 1, "eye_LeftObj"),
            ("Eye_Right", 1, 1, "eye_Right"), ("Nose", 0, 0, "noseObj"),
            ("Cheek_Left", -2, -1, "cheek_LeftObj"), ("Cheek_Right", 2, -1, "cheek_RightObj"),
            ("Mouth", 0, -2, "mouthObj")
        };

        /// <summary>
        /// Registers both scenes and starts afresh with the one named.
        /// </summary>
        public static void Start(string scene)
        {
            Host.AddScene("TitleScene", Title);
            Host.AddScene("GameScene", Game);
            Host.Start(scene);
        }

        static void Title()
        {
            GameObject title = new GameObject("Title");
            title.AddComponent<AudioSource>();
            TitleScene titleScene = title.AddComponent<TitleScene>();
            Text help = Label("HelpText", "Left click: start / Right click: help / Escape: quit");
            Off(help.gameObject);
            Set(titleScene, "text", help);
            Set(titleScene, "obj", Off(new GameObject("HelpPanel")));
            Set(titleScene, "clickSE", new AudioClip { name = "click" });
            new GameObject("Logo").AddComponent<ObjectKurukuru>();
        }

        static void Game()
        {
            new GameObject("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
            GameObject selector = new GameObject("SelectManager");
            selector.AddComponent<AudioSource>();
            selector.AddComponent<InputerMouse>();
            Set(selector.AddComponent<SelectManager>(), "cliclSE", new AudioClip { name = "click" });
            SpriteManager sprites = selector.AddComponent<SpriteManager>();
            foreach (var area in areas)
            {
                GameObject obj = Picture(new GameObject(area.name), area.name);
                obj.AddComponent<BoxCollider2D>();
                obj.GetComponent<SpriteRenderer>().color = new Color(1, 0, 0, 0);
                obj.transform.position = new Vector3(area.x, area.y, 0);
                Set(sprites, area.field, obj);
            }
            Set(sprites, "faceSprite", Picture(new GameObject("Face"), "face_1"));
            Set(sprites, "backSprite", Picture(new GameObject("Back"), "back_1"));
            Set(sprites, "painFace", Off(Picture(new GameObject("PainFace"), "face_pain")));
            // face_1Num to face_6Num: 900, 750, 600, 450, 300, 150.
            for (int i = 2; i <= 7; i++)
            {
                Set(sprites, "face_" + i, new Sprite { name = "face_" + i });
                Set(sprites, "back_" + i, new Sprite { name = "back_" + i });
                Set(sprites, "face_" + (i - 1) + "Num", 1050 - 150 * (i - 1));
            }

            GameObject manager = new GameObject("GameManager");
            GameObject point = Picture(Host.Prefab("PressurePoint"), "pressure_point");
            point.AddComponent<PointManager>();
            point.AddComponent<BoxCollider2D>();
            Set(manager.AddComponent<PointSpawn>(), "puressurePointObj", point);
            GameObject ufo = Picture(Host.Prefab("UFO"), "ufo");
            ufo.AddComponent<BoxCollider2D>();
            Set(ufo.AddComponent<UFOContoroller>(), "bombObj", Picture(Host.Prefab("Bomb"), "bomb"));
            Set(manager.AddComponent<UFOSpawn>(), "ufoObj", ufo);
            TimeCounter counter = manager.AddComponent<TimeCounter>();
            Set(counter, "textNum", Label("CountText", ""));
            Set(counter, "startObj", new GameObject("StartText"));
            UIManager ui = manager.AddComponent<UIManager>();
            Set(ui, "timeText", Label("TimeText", ""));
            Set(ui, "pointText", Label("PointText", ""));
            GamaClearManager clear = manager.AddComponent<GamaClearManager>();
            Set(clear, "clearFaceObj", Off(Picture(new GameObject("ClearFace"), "face_clear")));
            Set(clear, "clearUI", Off(ResultUI("ClearUI")));
            GamaOverManager over = manager.AddComponent<GamaOverManager>();
            Set(over, "GameOverFaceObj", Off(Picture(new GameObject("GameOverFace"), "face_over")));
            Set(over, "GameOverUI", Off(ResultUI("GameOverUI")));
        }

        /// <summary>
        /// Gives the object a SpriteRenderer with a blank placeholder sprite of that name.
        /// </summary>
        static GameObject Picture(GameObject obj, string sprite)
        {
            obj.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
            return obj;
        }

        static Text Label(string name, string text)
        {
            Text label = new GameObject(name).AddComponent<Text>();
            label.text = text;
            return label;
        }

        /// <summary>
        /// The clear or game-over UI, whose GameScene script waits for a key to go back to the title.
        /// </summary>
        static GameObject ResultUI(string name)
        {
            GameObject obj = new GameObject(name);
            obj.AddComponent<GameScene>();
            return obj;
        }

        static GameObject Off(GameObject obj)
        {
            obj.SetActive(false);
            return obj;
        }

        /// <summary>
        /// Sets a [SerializeField] field, private ones too, as the engine's scene loader does.
        /// </summary>
        static void Set(object script, string field, object value)
        {
            script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(script, value);
        }
    }
}
