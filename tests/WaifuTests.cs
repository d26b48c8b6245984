using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace simWaifu.Tests
{
    public class WaifuTests
    {
        string dir = TestData.MakeWaifuFolder();

        int MoodNumber(string name)
        {
            // Mood order is not fixed, so indexes are looked up by name; an unknown name gives -1.
            return Waifu.listMoods.FindIndex(m => m.GetName() == name);
        }

        [Fact]
        public void InitializeReadsWelcomeFilesAndMoods()
        {
            Waifu.Initialize();

            Assert.Equal(new[] { "Hello!", "Welcome back!" }, Waifu.messagesWelcome);
            Assert.Equal(new[] { "welcome.png" }, Waifu.listImages);
            Assert.Equal(new[] { "welcome.mp3" }, Waifu.listSounds);
            Assert.Equal(2, Waifu.numMoods);
            // Sorted first, because the order moods are found in is not guaranteed.
            Assert.Equal(new[] { "happy", "sad" }, Waifu.listMoods.Select(m => m.GetName()).OrderBy(n => n));

            // a welcome message file that may not be read, even by root: the rest still loads
            Process.Start("ln", "-sf /proc/sys/vm/drop_caches \"" + Path.Combine(dir, "messages_welcome.txt") + "\"").WaitForExit();
            // The link is made with ln, so this step needs a Linux host.
            Waifu.Initialize();
            Assert.Empty(Waifu.messagesWelcome);
            Assert.Equal(new[] { "welcome.png" }, Waifu.listImages);
            Assert.Equal(2, Waifu.numMoods);
        }

        [Fact]
        public void ChosenMoodGivesItsEntriesAsFullPaths()
        {
            Waifu.Initialize();
            Waifu.ChangeMood(MoodNumber("happy"));

            Assert.Contains(Waifu.ChangeMoodMessage(), new[] { "Yay!", "So happy!" });
            Assert.Equal(Path.Combine(dir, "happy", "h.png"), Waifu.ChangeMoodPicture());
            Assert.Equal(Path.Combine(dir, "happy", "h.mp3"), Waifu.ChangeMoodSound());

            Waifu.ChangeMood(MoodNumber("sad"));
            // A mood without a sound gives an empty string, not null.
            Assert.Equal("", Waifu.ChangeMoodSound());
        }

        [Fact]
        public void WelcomeFilesThatWereDeletedAreDropped()
        {
            File.WriteAllText(Path.Combine(dir, "second.gif"), "");
            Waifu.Initialize();
            File.Delete(Path.Combine(dir, "welcome.png"));
            // Ten draws make it likely a random pick of the deleted file would show up if it were
            // not skipped.
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(Path.Combine(dir, "second.gif"), Waifu.WelcomePicture());
            }

            File.Delete(Path.Combine(dir, "second.gif"));
            File.Delete(Path.Combine(dir, "welcome.mp3"));
            Assert.Equal("", Waifu.WelcomePicture());
            Assert.Equal("", Waifu.WelcomeSound());
            // Missing files are removed from the lists, not only skipped.
            Assert.Empty(Waifu.listImages);
            Assert.Empty(Waifu.listSounds);
        }

        [Fact]
        public void RandomMoodDiffersFromTheCurrentOneOrIsTheOnlyOne()
        {
            Waifu.Initialize();
            for (int i = 0; i < 10; i++)
            {
                int before = Waifu.curMood;
                Waifu.ChangeMoodRandom();
                // With two moods, a random change must always pick the other one.
                Assert.NotEqual(before, Waifu.curMood);
            }

            Directory.Delete(Path.Combine(dir, "sad"), true);
            Waifu.Initialize();
            Waifu.ChangeMoodRandom();
            // With one mood left, 0 is the only choice, even though it is already current.
            Assert.Equal(0, Waifu.curMood);
        }

        [Fact]
        public void NumbersThatNameNothingAreRefused()
        {
            Waifu.Initialize();
            Waifu.ChangeMood(1);
            // -2 and 2 are out of range and leave the mood at 1; -1 is accepted and means no mood.
            Waifu.ChangeMood(-2);
            Assert.Equal(1, Waifu.curMood);
            Waifu.ChangeMood(2);
            Assert.Equal(1, Waifu.curMood);
            Waifu.ChangeMood(-1);
            Assert.Equal("no mood", Waifu.GetCurrentMood());

            Assert.Equal("invalid mood number!", Waifu.GetMoodName(-2));
            Assert.Equal("invalid mood number!", Waifu.GetMoodName(2));
            Assert.Equal("", Waifu.GetMsgWelcome(-1));
            Assert.Equal("", Waifu.GetMsgWelcome(2));
        }

        [Fact]
        public void NextTimeWhenIsTodayOrTomorrow()
        {
            // A time of day already past today gives tomorrow: 00:00:00 gives tomorrow at
            // midnight, 23:59:59 gives today at 23:59:59; the date part is ignored.
            Assert.Equal(DateTime.Today.AddDays(1), DateTimeHelper.GetNextTimeWhen(new DateTime(2000, 1, 1, 0, 0, 0)));
            Assert.Equal(DateTime.Today.Add(new TimeSpan(23, 59, 59)), DateTimeHelper.GetNextTimeWhen(new DateTime(2000, 1, 1, 23, 59, 59)));
        }
    }
}
