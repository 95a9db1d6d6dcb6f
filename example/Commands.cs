using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Plays the running scene from commands, one a line: click X Y, rclick, key NAME, wait S, show.
    /// </summary>
    public static class Commands
    {
        static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// Runs each line until the input ends or the game quits; a line it does not understand is
        /// said so on standard error and skipped.
        /// </summary>
        public static void Play(TextReader input, TextWriter output)
        {
            string line;
            while (!Host.HasQuit && (line = input.ReadLine()) != null)
            {
                if (!Run(line.Split(' ', StringSplitOptions.RemoveEmptyEntries), output))
                {
                    Console.Error.WriteLine("not understood: " + line);
                }
            }
        }

        static bool Run(string[] words, TextWriter output)
        {
            float x = 0, y = 0;
            KeyCode key;
            switch (words.FirstOrDefault())
            {
                case "click" when words.Length == 3 && Number(words[1], out x) && Number(words[2], out y):
                    Host.Click(0, new Vector3(x, y, 0));
                    Host.Frame();
                    return true;
                case "rclick" when words.Length == 1:
                    Host.Click(1, Input.mousePosition);
                    Host.Frame();
                    return true;
                case "key" when words.Length == 2 && Enum.TryParse(words[1], out key) && key != KeyCode.None:
                    Host.Press(key);
                    Host.Frame();
                    return true;
                case "wait" when words.Length == 2 && Number(words[1], out x) && x >= 0:
                    for (int frame = (int)Math.Round(x * 60); frame > 0; frame--)
                    {
                        Host.Frame();
                    }
                    return true;
                case "show" when words.Length == 1:
                    Show(output);
                    return true;
            }
            return false;
        }

        /// <summary>
        /// One line per active object: its name and position, and where it has them its sprite's
        /// name, its colour's alpha and its text.
        /// </summary>
        static void Show(TextWriter output)
        {
            foreach (GameObject obj in Host.Objects.Where(o => o.activeSelf))
            {
                Vector3 p = obj.transform.position;
                string line = $"{obj.name} ({Format(p.x)}, {Format(p.y)}, {Format(p.z)})";
                SpriteRenderer renderer = obj.GetComponent<SpriteRenderer>();
                if (renderer != null)
                {
                    line += $" sprite={renderer.sprite?.name} alpha={Format(renderer.color.a)}";
                }
                Text text = obj.GetComponent<Text>();
                if (text != null)
                {
                    line += " text=" + text.text;
                }
                output.WriteLine(line);
            }
        }

        static bool Number(string word, out float value)
        {
            return float.TryParse(word, NumberStyles.Float, invariant, out value);
        }

        static string Format(float value)
        {
            return value.ToString("0.##", invariant);
        }
    }
}
