/*
 * Plays a whole four-player game in English through the host. It taps cards and the round button
 * for nine rounds, then checks that the shown totals are the sums of the round scores and that the
 * end alerts were printed. Last, it checks that a new leaderboard row holds the same four scores.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Xamarin.Forms;
using Xunit;

namespace find11x4p.Tests
{
    public class GameTests
    {
        [Fact]
        public void AWholeGamePlaysThroughFromTheMenuAndIsSaved()
        {
            Phone.InCulture("en", () =>
            {
                var output = new StringWriter();
                var host = Phone.Start(output);
                // This is the highest saved id before the game, or 0 on an empty table through
                // DefaultIfEmpty, so the game's row is the one with a larger id.
                var lastSaved = App.SQLiteDb4Multi.Son10Oyunlar().Result.Select(row => row.Bar4MultiPuanID).DefaultIfEmpty().Max();
                host.Handle("multiplayer4Btn");
                var game = Assert.IsType<Multiplayer4>(host.Top);

                string[] rounds = { "lblSizinElPuan", "lblP1ElPuan", "lblP2ElPuan", "lblP3ElPuan" };
                string[] totals = { "lblSizinToplamPuan", "lblP1ToplamPuan", "lblP2ToplamPuan", "lblP3ToplamPuan" };
                var sums = new int[4];
                for (int round = 0; round < 9; round++)
                {
                    for (int card = 0; card < 3; card++)
                    {
                        // Three taps on whichever card button is enabled first lay three cards
                        // before ElHesaplaBtn scores the round.
                        host.Handle(game.insanKartlar.First(button => button.IsEnabled).StyleId);
                    }
                    host.Handle("ElHesaplaBtn");
                    for (int player = 0; player < 4; player++)
                    {
                        sums[player] += int.Parse(game.FindByName<Label>(rounds[player]).Text);
                    }
                }

                var shown = totals.Select(name => int.Parse(game.FindByName<Label>(name).Text)).ToArray();
                Assert.Equal(sums, shown);
                Assert.Contains("[alert] End of game standings: Your Score :  " + shown[0], output.ToString());
                Assert.Contains("[alert] GAME OVER: ", output.ToString());

                LiderlikTable4Multi saved = null;
                // Polls up to 200 times at 50 ms, about 10 s in all, and stops at the first row
                // newer than lastSaved.
                for (int wait = 0; wait < 200 && saved == null; wait++)
                {
                    Thread.Sleep(50);
                    saved = App.SQLiteDb4Multi.Son10Oyunlar().Result.FirstOrDefault(row => row.Bar4MultiPuanID > lastSaved);
                }
                Assert.NotNull(saved);
                Assert.Equal(shown, new[] { saved.SizPuan, saved.P1RakipPuan, saved.P2RakipPuan, saved.P3RakipPuan });
            });
        }
    }
}
