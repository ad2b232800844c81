/*
 * Drives the other pages through the host and checks what they print. It covers the leaderboard
 * and last-games lists against twelve saved games, the score and how-to-play texts in two
 * languages, the links for each culture, the exit question on every page, and where each toolbar
 * leads. Each test starts its own host, but Phone picks the data folder once per test run, so rows
 * saved by one test stay for the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using find11x4p.Host;
using Xamarin.Forms;
using Xunit;

namespace find11x4p.Tests
{
    public class PagesTests
    {
        static List<LiderlikTable4Multi> SaveTwelveGames()
        {
            // i * 5 % 12 is (i * 5) % 12, which for i from 0 to 11 gives 0, 5, 10, 3, 8, 1, 6, 11,
            // 4, 9, 2, 7. That makes twelve distinct scores out of save order, and the expected
            // lists are built from these twelve alone, so they must outrank any row saved by other
            // tests.
            var games = Enumerable.Range(0, 12)
                .Select(i => new LiderlikTable4Multi { SizPuan = 1000000 + i * 5 % 12, P1RakipPuan = i, P2RakipPuan = 2 * i, P3RakipPuan = 3 * i })
                .ToList();
            foreach (var game in games)
            {
                App.SQLiteDb4Multi.SaveItemAsync(game).Wait();
            }
            return games;
        }

        /// <summary>
        /// Formats each game as Print writes a ListView row: two spaces, then the row's label texts
        /// joined by spaces. It reads Bar4MultiPuanID after saving, so it expects the save to have
        /// set the id.
        /// </summary>
        static string[] Rows(IEnumerable<LiderlikTable4Multi> games)
        {
            return games.Select(game => $"  {game.Bar4MultiPuanID} {game.SizPuan} {game.P1RakipPuan} {game.P2RakipPuan} {game.P3RakipPuan}").ToArray();
        }

        static string[] ShownRows(StringWriter output)
        {
            var text = output.ToString();
            // Keeps the output from the last page header on and, of that, only the lines Print
            // writes for list rows.
            return text.Substring(text.LastIndexOf("== ")).Split('\n').Where(line => line.StartsWith("  ")).ToArray();
        }

        [Fact]
        public void LeaderboardShowsTheTenHighestScoresWithTheRivals()
        {
            var output = new StringWriter();
            var host = Phone.Start(output);
            var games = SaveTwelveGames();

            host.Handle("btnPuantablosu");
            // Ten highest SizPuan first, such as 1000011 from i = 7, then 1000010 from i = 2.
            Assert.Equal(Rows(games.OrderByDescending(game => game.SizPuan).Take(10)), ShownRows(output));
        }

        [Fact]
        public void LastGamesShowTheNewestTenFirst()
        {
            var output = new StringWriter();
            var host = Phone.Start(output);
            var games = SaveTwelveGames();

            host.Handle("btnSon10Oyun");
            // Reverse save order, from i = 11 down to i = 2.
            Assert.Equal(Rows(Enumerable.Reverse(games).Take(10)), ShownRows(output));
        }

        [Fact]
        public void ScoreInformationAndHowToPlayShowTheirTextsInEnglishAndTurkish()
        {
            foreach (var (culture, rules, howToPlay) in new[]
            {
                ("en", "The points of your three cards", "Find 11 with four players"),
                ("tr", "Üç kartınızın puanı", "Dört kişilik 11 bulma oyunu"),
            })
            {
                Phone.InCulture(culture, () =>
                {
                    var output = new StringWriter();
                    var host = Phone.Start(output);
                    host.Handle("btnpuanBilgi1");
                    // Single fails unless the page shows exactly one visible Image.
                    var image = PhoneHost.Visible(host.Top).OfType<Image>().Single();
                    Assert.Contains(image.Behaviors, behavior => behavior is CustomBehavior);
                    host.Handle("back");
                    host.Handle("btnpuanBilgi2");
                    host.Handle("back");
                    host.Handle("btnHowToPlay");

                    var shown = output.ToString();
                    // The same line is expected in both cultures: the file name alone, with no
                    // StyleId before it.
                    Assert.Contains("\nenscore.png\n", shown);
                    Assert.Contains("\n" + rules, shown);
                    Assert.Contains("\n" + howToPlay, shown);
                });
            }
        }

        [Fact]
        public void InformationLinksFollowTheLanguageAndOpenInTheBrowser()
        {
            // Turkish expects its own site, while English and German expect the same English one.
            foreach (var (culture, site) in new[] { ("tr", "https://www.gamestudio.example/"), ("en", "https://en.gamestudio.example/"), ("de", "https://en.gamestudio.example/") })
            {
                Phone.InCulture(culture, () =>
                {
                    var host = Phone.Start();
                    host.Handle("btnInfoTable");
                    var browser = new StringWriter();
                    var console = Console.Out;
                    // The Launcher stub writes what it opens to Console, so Console.Out is swapped
                    // for a writer and restored in finally, even if a tap throws.
                    Console.SetOut(browser);
                    try
                    {
                        host.Handle("webSiteLink");
                        host.Handle("privacyPolicyLink");
                    }
                    finally
                    {
                        Console.SetOut(console);
                    }
                    Assert.Equal($"[open] {site}\n[open] https://en.gamestudio.example/privacy-policy\n", browser.ToString());
                });
            }
        }

        [Fact]
        public void ExitAsksInTheUiLanguageAndClosesOnlyOnYes()
        {
            var english = ("[alert] EXIT!: Do You Want To Exit? (YES/NO)", "YES", "NO");
            foreach (var (culture, (prompt, yes, no)) in new[] { ("tr", ("[alert] ÇIKIŞ!: Çıkmak İstiyormusunuz? (EVET/HAYIR)", "EVET", "HAYIR")), ("en", english), ("de", english) })
            {
                // A null opener leaves MainPage on top, so exit is asked there too.
                foreach (var opener in new[] { null, "btnPuantablosu", "btnSon10Oyun", "btnpuanBilgi1", "btnpuanBilgi2", "btnHowToPlay", "btnInfoTable" })
                {
                    Phone.InCulture(culture, () =>
                    {
                        var output = new StringWriter();
                        var host = Phone.Start(output);
                        if (opener != null)
                        {
                            host.Handle(opener);
                        }
                        var page = host.Top;

                        host.Handle("exit");
                        Assert.Contains(prompt, output.ToString());
                        // Any answer other than the alert's Accept text, compared ignoring case,
                        // gives the alert false.
                        host.Handle(no);
                        Assert.False(host.Closed);
                        Assert.Same(page, host.Top);

                        host.Handle("exit");
                        host.Handle(yes);
                        // With the alert open, Handle does not go to Back, so Closed can only have
                        // been set through the registered ICloseApplication.
                        Assert.True(host.Closed);
                    });
                }
            }
        }

        [Fact]
        public void EachPagesToolbarOpensThePagesItNames()
        {
            var named = new Dictionary<string, Type>
            {
                ["mainpage"] = typeof(MainPage), ["multiplayer4"] = typeof(Multiplayer4),
                ["puantablosur4"] = typeof(PuanTablosu4Multi), ["sonoyunpuanlar4"] = typeof(SonOyunPuanlar4Multi),
                ["puanbilgi1"] = typeof(PuanBilgi4Multi), ["puanbilgi2"] = typeof(PuanBilgi4Multi2),
                ["howtoplay"] = typeof(NasilOynanir4Multi), ["infoTable"] = typeof(BilgiEdinme),
            };
            var host = Phone.Start();
            foreach (var opener in new[] { "btnPuantablosu", "btnSon10Oyun", "btnpuanBilgi1", "btnpuanBilgi2", "btnHowToPlay", "btnInfoTable" })
            {
                host.Handle(opener);
                var page = host.Top;
                var items = page.ToolbarItems.Select(item => item.StyleId).Where(name => name != "exit").ToList();
                // Without exit, the toolbar must name every page in the dictionary except the page
                // itself, in any order.
                Assert.Equal(named.Where(target => target.Value != page.GetType()).Select(target => target.Key).OrderBy(name => name), items.OrderBy(name => name));
                foreach (var name in items)
                {
                    host.Handle(name);
                    Assert.IsType(named[name], host.Top);
                    host.Handle("back");
                    // Back returns to the same page object, so the page a toolbar opens is pushed
                    // modally over it.
                    Assert.Same(page, host.Top);
                }
                host.Handle("back");
            }
        }
    }
}
