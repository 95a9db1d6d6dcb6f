// Stand-in for the Unity engine's input, time, log, application and wait: what the game's scripts
// call. The host sets the input for one frame and moves the time on.
using System;

namespace UnityEngine
{
    public enum KeyCode
    {
        None,
        Escape,
        Space,
        Return
    }

    public static class Input
    {
        internal static int mouseButton = -1;
        internal static KeyCode key;

        public static Vector3 mousePosition { get; internal set; }
        public static bool anyKeyDown => mouseButton >= 0 || key != KeyCode.None;

        public static bool GetMouseButtonDown(int button) => mouseButton == button;

        public static bool GetKeyDown(KeyCode code) => key == code;
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;
        public static float time => (float)Host.now;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Host.HasQuit = true;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
