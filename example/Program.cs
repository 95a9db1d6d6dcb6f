using System;

namespace Example
{
    /// <summary>
    /// The start: sets up both scenes, opens the title and plays the commands typed on standard input.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            Scenes.Start("TitleScene");
            Commands.Play(Console.In, Console.Out);
        }
    }
}
