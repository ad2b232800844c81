/*
 * Checks the game rules directly on the game classes: the scores of three cards, the bonus from a
 * round's ranking, the doubling of the last hand, the deal from the double deck, and which three
 * cards the computer lays. K and Score keep each scoring case to one line. The two tests that
 * build a Multiplayer4 start a host first.
 */
using System;
using System.Linq;
using Xunit;

namespace find11x4p.Tests
{
    public class RulesTests
    {
        static Kart4Multi K(string tip, int deger) => new Kart4Multi(tip, deger);

        /// <summary>
        /// Builds a KartPuan4Multi from the three cards in the given order and returns ToplamPuan,
        /// so the cases can check that order does not change the result.
        /// </summary>
        static int Score(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3) => new KartPuan4Multi(kart1, kart2, kart3).ToplamPuan();

        [Fact]
        public void ThreeOfASuitMultiplyWhatMakes11()
        {
            Assert.Equal(400, Score(K("kupa", 2), K("kupa", 4), K("kupa", 5)));
            // The same three cards in three orders must give 245 each.
            Assert.Equal(245, Score(K("maca", 3), K("maca", 8), K("maca", 5)));
            Assert.Equal(245, Score(K("maca", 3), K("maca", 5), K("maca", 8)));
            Assert.Equal(245, Score(K("maca", 5), K("maca", 3), K("maca", 8)));
            // 1 + 2 + 4 = 7, and 7 is the expected score.
            Assert.Equal(7, Score(K("karo", 1), K("karo", 2), K("karo", 4)));
        }

        [Fact]
        public void TwoOfASuitScoreAlikeWhereverTheOddCardLies()
        {
            // Each group puts the odd card first, in the middle and last, and expects one score
            // for all three places.
            Assert.Equal(180, Score(K("maca", 5), K("kupa", 2), K("kupa", 9)));
            Assert.Equal(180, Score(K("kupa", 2), K("maca", 5), K("kupa", 9)));
            Assert.Equal(180, Score(K("kupa", 2), K("kupa", 9), K("maca", 5)));

            // The last test expects siyah with 10 to print as siyah_joker, so these cases pair a
            // joker with two of a suit.
            Assert.Equal(310, Score(K("siyah", 10), K("kupa", 5), K("kupa", 6)));
            Assert.Equal(310, Score(K("kupa", 5), K("siyah", 10), K("kupa", 6)));
            Assert.Equal(310, Score(K("kupa", 5), K("kupa", 6), K("siyah", 10)));
            Assert.Equal(130, Score(K("siyah", 10), K("kupa", 3), K("kupa", 20)));
            Assert.Equal(130, Score(K("kupa", 3), K("siyah", 10), K("kupa", 20)));
            Assert.Equal(130, Score(K("kupa", 3), K("kupa", 20), K("siyah", 10)));

            Assert.Equal(120, Score(K("kupa", 3), K("siyah", 10), K("siyah", 10)));
            Assert.Equal(120, Score(K("siyah", 10), K("kupa", 3), K("siyah", 10)));
            Assert.Equal(120, Score(K("siyah", 10), K("siyah", 10), K("kupa", 3)));

            Assert.Equal(100, Score(K("maca", 100), K("kupa", 3), K("kupa", 4)));
            Assert.Equal(7, Score(K("kupa", 3), K("maca", 1), K("kupa", 4)));
            Assert.Equal(30, Score(K("kupa", 3), K("kupa", 4), K("maca", 30)));
        }

        [Fact]
        public void AllDifferentSuitsScoreJokersBaronsOrTheHighestCard()
        {
            Assert.Equal(210, Score(K("siyah", 10), K("kupa", 100), K("kirmizi", 10)));
            Assert.Equal(120, Score(K("siyah", 10), K("kirmizi", 10), K("kupa", 3)));
            Assert.Equal(110, Score(K("maca", 100), K("kirmizi", 10), K("kupa", 3)));
            Assert.Equal(100, Score(K("maca", 3), K("karo", 100), K("kupa", 9)));
            // Three rotations of the same cards each give 9, the highest value among them.
            Assert.Equal(9, Score(K("kupa", 9), K("maca", 3), K("karo", 4)));
            Assert.Equal(9, Score(K("maca", 3), K("karo", 4), K("kupa", 9)));
            Assert.Equal(9, Score(K("karo", 4), K("kupa", 9), K("maca", 3)));
        }

        [Fact]
        public void TheRoundRankingAddsItsBonus()
        {
            // Start sets Device.PlatformServices and creates the App, so Forms' static state is in
            // place before Multiplayer4 is built.
            Phone.Start();
            var game = new Multiplayer4();
            // Scores go in as P1, P2, P3 and then the human, and the results come back in that
            // order.
            int[] Rank(params int[] p1p2p3Siz) => game.PuanElSiralama(p1p2p3Siz);

            // In every case, each result is the score plus the mean of 300, 200, 100 and 0 over
            // the places its tie spans. Four tied get 600 / 4 = 150 each, and three tied on top
            // (20, 20, 20, 10) get 600 / 3 = 200. Two tied on top get 500 / 2 = 250, and distinct
            // scores 40, 30, 20, 10 get 300, 200, 100 and 0.
            Assert.Equal(new[] { 160, 160, 160, 160 }, Rank(10, 10, 10, 10));
            Assert.Equal(new[] { 220, 220, 220, 10 }, Rank(20, 20, 20, 10));
            Assert.Equal(new[] { 220, 10, 220, 220 }, Rank(20, 10, 20, 20));
            Assert.Equal(new[] { 110, 110, 110, 320 }, Rank(10, 10, 10, 20));
            Assert.Equal(new[] { 270, 60, 270, 60 }, Rank(20, 10, 20, 10));
            Assert.Equal(new[] { 280, 280, 10, 120 }, Rank(30, 30, 10, 20));
            Assert.Equal(new[] { 330, 170, 170, 10 }, Rank(30, 20, 20, 10));
            Assert.Equal(new[] { 330, 220, 60, 60 }, Rank(30, 20, 10, 10));
            Assert.Equal(new[] { 120, 10, 230, 340 }, Rank(20, 10, 30, 40));
        }

        [Fact]
        public void TheLastHandCountsDouble()
        {
            Phone.Start();
            var game = new Multiplayer4();
            // 9 points for every player: a four-way tie, 150 more each.
            game.elinsKartPuan1 = game.P1elbilKartPuan1 = game.P2elbilKartPuan1 = game.P3elbilKartPuan1 = K("maca", 3);
            game.elinsKartPuan2 = game.P1elbilKartPuan2 = game.P2elbilKartPuan2 = game.P3elbilKartPuan2 = K("kupa", 9);
            game.elinsKartPuan3 = game.P1elbilKartPuan3 = game.P2elbilKartPuan3 = game.P3elbilKartPuan3 = K("karo", 4);

            game.PuanHesapla();
            // Each hand scores 9, plus 150 for the four-way tie, which gives 159 for the round and
            // 159 as the first total.
            Assert.Equal("159", game.LblTxtInsElPuan);
            Assert.Equal("159", game.LblTxtInsTopPuan);

            game.SonElMi = true;
            game.PuanHesapla();
            // With SonElMi both parts double, 9 to 18 and 150 to 300, so the round is 318 and each
            // total is 159 + 318 = 477.
            Assert.Equal(("18", "300", "318"), (game.LblTxtSizFarkPuan1, game.LblTxtSizFarkPuan2, game.LblTxtInsElPuan));
            Assert.Equal(new[] { "477", "477", "477", "477" }, new[] { game.LblTxtInsTopPuan, game.LblTxtP1TopPuan, game.LblTxtP2TopPuan, game.LblTxtP3TopPuan });
        }

        [Fact]
        public void TheDealGivesFortyFaceDownAndFourHandsOfSeventeenFromADoubleDeck()
        {
            var deste = new Deste4Multi();
            Assert.Equal(108, deste.kartlarArray.Count);

            var kapali = new KapaliKartlar4Multi();
            deste.TekTekKapaliKartDagit(kapali);
            var insan = deste.ElSiralama();
            var hands = new[] { insan, deste.ElDagit(), deste.ElDagit(), deste.ElDagit() };
            // 40 face down plus four hands of 17 is 108, so the deck must be empty after the deal.
            Assert.Equal(40, kapali.CountOfKapaliKart());
            Assert.All(hands, hand => Assert.Equal(17, hand.kartlar.Count(kart => kart != null)));
            Assert.Empty(deste.kartlarArray);
            // Cards are grouped by ToStr, so two cards count as the same when their names match.
            var dealt = hands.SelectMany(hand => hand.kartlar).Concat(kapali.kapaliKartlar).GroupBy(kart => kart.ToStr()).ToList();
            Assert.Equal(54, dealt.Count);
            Assert.All(dealt, same => Assert.Equal(2, same.Count()));

            var order = new[] { "siyah", "kirmizi", "sinek", "karo", "maca", "kupa" };
            // Suit positions in the human's sorted hand must never decrease, so ElSiralama is
            // expected to group the hand by suit in this order.
            var groups = insan.kartlar.Select(kart => Array.IndexOf(order, kart.GetTip())).ToArray();
            Assert.Equal(groups.OrderBy(group => group), groups);
        }

        /// <summary>
        /// Deals 17 cards from a fresh deck, puts the given cards in the first slots and marks
        /// every other slot played, so only the given cards can be chosen.
        /// </summary>
        static El4Multi Hand(params Kart4Multi[] unplayed)
        {
            var hand = new Deste4Multi().ElDagit();
            for (int i = 0; i < 17; i++)
            {
                if (i < unplayed.Length)
                {
                    hand.YerineKagitGeldi(i, unplayed[i]);
                }
                else
                {
                    hand.Oynandi(i);
                }
            }
            return hand;
        }

        static string[] Lays(params Kart4Multi[] unplayed)
        {
            var hand = Hand(unplayed);
            var chosen = new BilgisayarKartSec4Multi().BilgisayarDusunSec(hand);
            // The choice must be three different indexes, none of them already played. The names
            // are sorted so that each case can ignore the order of the choice.
            Assert.Equal(3, chosen.Distinct().Count());
            Assert.All(chosen, index => Assert.False(hand.OynandiMi(index)));
            return chosen.Select(index => hand.KartGetir(index).ToStr()).OrderBy(name => name).ToArray();
        }

        [Fact]
        public void TheComputerSearchesInOrderAndLaysThreeDistinctUnplayedCards()
        {
            // Three of a suit keeping the pair that makes 11; only the third card is raised.
            Assert.Equal(new[] { "kupa_2", "kupa_9", "kupa_vale" }, Lays(K("kupa", 1), K("kupa", 2), K("kupa", 9), K("kupa", 20)));
            // A joker with two of a suit comes before three of a suit.
            Assert.Contains("siyah_joker", Lays(K("siyah", 10), K("kupa", 3), K("kupa", 4), K("kupa", 5)));
            // Three of a suit come before two of a suit.
            Assert.Equal(new[] { "kupa_3", "kupa_4", "kupa_5" }, Lays(K("maca", 6), K("kupa", 3), K("kupa", 4), K("kupa", 5)));
            // Two of a suit and another card come before the first three.
            Assert.Equal(new[] { "kupa_3", "kupa_4", "maca_6" }, Lays(K("karo", 7), K("kupa", 3), K("kupa", 4), K("maca", 6)));
            // The expected third card is sinek_2, not sinek_3, which stands before it in the hand.
            Assert.Equal(new[] { "karo_2", "karo_9", "sinek_2" }, Lays(K("karo", 2), K("karo", 9), K("sinek", 3), K("sinek", 2)));
            // Otherwise the first three.
            Assert.Equal(new[] { "karo_5", "kupa_3", "maca_4" }, Lays(K("kupa", 3), K("maca", 4), K("karo", 5)));

            // With only two unplayed cards, the computer is expected to choose nothing and return
            // null.
            Assert.Null(new BilgisayarKartSec4Multi().BilgisayarDusunSec(Hand(K("kupa", 3), K("maca", 4))));
        }
    }
}
