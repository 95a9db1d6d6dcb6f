/*
 * Checks the scoring rules and edge cases behind the player tests: repeated taps on one area,
 * heavy tapping before a pressure point, scores at or below zero, face thresholds, missed clicks,
 * the pain flash, and a double click during the title fade.
 */
using System.Linq;
using SelectObject;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules, branches and error paths behind what a player sees.
    /// </summary>
    public class RuleTests : Play
    {
        [Fact]
        public void TwentiethTapOnOneAreaGivesTwentyBack()
        {
            Start("GameScene");
            // Nineteen taps at two each take 38, leaving 962.
            Run(Enumerable.Repeat("click 0 0", 19).ToArray());
            Assert.Equal(962, SelectManager.statePoint);
            Run("click 0 0");
            // The twentieth tap reaches 980: it takes its own two and returns twenty (962 − 2 +
            // 20).
            Assert.Equal(980, SelectManager.statePoint);
        }

        [Fact]
        public void PointTapAfterMoreThan35FaceTapsTakesHundredAtOnceAndResetsTheCounts()
        {
            Start("GameScene");
            // Eighteen taps each on forehead and nose make 36 face taps, costing 72 and leaving
            // 928.
            Run(Enumerable.Repeat("click 0 2", 18).Concat(Enumerable.Repeat("click 0 0", 18)).Append("wait 7").ToArray());
            Assert.Equal(928, SelectManager.statePoint);
            string tap = ClickOn("PressurePoint(Clone)");
            Run(tap);
            // The pressure point takes 100 in one tap and clears the tints.
            Assert.Equal(828, SelectManager.statePoint);
            Assert.Equal(0, Renderer("Nose").color.a);
            // Once the counts are reset, another tap leaves the score unchanged and only grows the
            // point to 1.2 scale.
            Run(tap);
            Assert.Equal(828, SelectManager.statePoint);
            Assert.Equal(1.2f, Find("PressurePoint(Clone)").transform.localScale.x);
        }

        [Fact]
        public void TapWithTheScoreAtZeroOrBelowChangesNothing()
        {
            // A negative starting score is neither lowered nor tinted.
            Start("GameScene", score: -5);
            Run("click 0 2");
            Assert.Equal(-5, SelectManager.statePoint);
            Assert.Equal(0, Renderer("Forehead").color.a);
        }

        [Fact]
        public void FaceAndBackFollowTheLowestThresholdPassed()
        {
            // The first tap takes 602 to 600, which shows face_3. The next tap takes it to 598,
            // which shows face_4.
            Start("GameScene", score: 602);
            Run("click 0 2");
            Assert.Equal(("face_3", "back_3"), (Renderer("Face").sprite.name, Renderer("Back").sprite.name));
            Run("click 0 2");
            Assert.Equal(("face_4", "back_4"), (Renderer("Face").sprite.name, Renderer("Back").sprite.name));
        }

        [Fact]
        public void ClickThatHitsNothingChangesNothing()
        {
            Start("GameScene");
            // The second click, at 5 5, lands on no area, so only the first tap's two is taken.
            Run("click 0 2", "click 5 5");
            Assert.Equal(998, SelectManager.statePoint);
        }

        [Fact]
        public void EveryFifthReportFlashesThePainFaceForAFifthOfASecond()
        {
            Start("GameScene");
            // Four taps leave the pain face hidden. The fifth tap shows it, and 0.25 seconds later
            // it is hidden again.
            Run("click 0 2", "click 0 2", "click 0 2", "click 0 2");
            Assert.False(Find("PainFace").activeSelf);
            Run("click 0 2");
            Assert.True(Find("PainFace").activeSelf);
            Run("wait 0.25");
            Assert.False(Find("PainFace").activeSelf);
        }

        [Fact]
        public void SecondClickDuringTheFadeLoadsTheSceneOnce()
        {
            Start("TitleScene");
            Run("click 0 0", "click 0 0");
            // Steps in 0.01-second waits, for at most 120 frames, until the game scene's forehead
            // appears.
            for (int frame = 0; frame < 120 && Find("Forehead") == null; frame++)
            {
                Run("wait 0.01");
            }
            GameObject forehead = Find("Forehead");
            Run("wait 0.1");
            // The same forehead object is still found, so no second scene load replaced it.
            Assert.Same(forehead, Find("Forehead"));
        }
    }
}
