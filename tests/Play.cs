using System;
using System.IO;
using System.Linq;
using Example;
using Manager;
using SelectObject;
using UnityEngine;
using Xunit;

// The score, the time and the running scene are static: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Plays the example's scenes from typed commands, each test from a fresh scene and its own
    /// score and time.
    /// </summary>
    public abstract class Play
    {
        protected static void Start(string scene, int score = 1000, float time = 0)
        {
            Scenes.Start(scene);
            SelectManager.statePoint = score;
            TimeCounter.timeCount = time;
        }

        protected static string Run(params string[] lines)
        {
            StringWriter output = new StringWriter();
            Commands.Play(new StringReader(string.Join("\n", lines)), output);
            return output.ToString();
        }

        protected static GameObject Find(string name)
        {
            return Host.Objects.FirstOrDefault(obj => obj.name == name);
        }

        /// <summary>
        /// The click command on the object's position.
        /// </summary>
        protected static string ClickOn(string name)
        {
            Vector3 p = Find(name).transform.position;
            return FormattableString.Invariant($"click {p.x} {p.y}");
        }

        protected static SpriteRenderer Renderer(string name)
        {
            return Find(name).GetComponent<SpriteRenderer>();
        }
    }
}
