/*
 * Scores each hand of a four-player card game with one human and three bots, and ends the
 * tournament. ElHesapla_Clicked drives it. Each press calls PuanHesapla, which totals each
 * player's three chosen cards through KartPuan4Multi, passes the four hand points to
 * PuanElSiralama for rank bonuses, adds the results to running totals and writes the label text.
 * It then deals replacements from kapaliKartlar. The deck count picks the path: above 12 replaces
 * one card per player, exactly 12 replaces all three chosen cards, and 0 sets SonElMi, scores the
 * last hand at double value, shows the standings and stores them. The four-element score arrays
 * are always ordered P1, P2, P3, human.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Globalization;
using Xamarin.Essentials;
using Plugin.Multilingual;

namespace find11x4p
{
    public partial class Multiplayer4 : ContentPage
    {

        /// <summary>
        /// Runs the final scoring and reports the result. PuanHesapla adds the last hand, doubled
        /// because ElHesapla_Clicked sets SonElMi before calling here. The totals are then copied
        /// into lbSizPuan and the P*lbRakipPuan fields that InsertLeaderBoardAsync later reads, and
        /// two localized messages go to InfoGameOver.
        /// </summary>
        public void SonElPuanGoster()
        {
            // Only "tr" selects Turkish text; "en" and every other two-letter language code fall
            // through to the same English strings.
            string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            // Must run before the copies below, or the copied totals would miss the final hand's
            // points.
            PuanHesapla();

            // These copies are what the leaderboard row is built from; ElHesapla_Clicked starts
            // that save only after this method returns, so the row gets the final totals.
            lbSizPuan = insToplamPuan;
            P1lbRakipPuan = P1bilToplamPuan;
            P2lbRakipPuan = P2bilToplamPuan;
            P3lbRakipPuan = P3bilToplamPuan;            

            // One line per player, the human first and then the three bots in P1, P2, P3 order,
            // separated by newlines.
            string standingsMessage;
            if (currentLanguage == "tr")
            {
                standingsMessage = "Sizin Puanınız : " + insToplamPuan.ToString() + "\n" + "  1.Oyuncu Puanı :  " + P1bilToplamPuan.ToString() + "\n" +
                    "  2.Oyuncu Puanı :  " + P2bilToplamPuan.ToString() + "\n" + "  3.Oyuncu Puanı :  " + P3bilToplamPuan.ToString();
            }
            else if (currentLanguage == "en")
            {
                standingsMessage = "Your Score :  " + insToplamPuan.ToString() + "\n" + "  1.Player Score :  " + P1bilToplamPuan.ToString() + "\n" +
                    "  2.Player Score :  " + P2bilToplamPuan.ToString() + "\n" + "  3.Player Score :  " + P3bilToplamPuan.ToString();
            }
            else
            {
                standingsMessage = "Your Score :  " + insToplamPuan.ToString() + "\n" + "  1.Player Score :  " + P1bilToplamPuan.ToString() + "\n" +
                    "  2.Player Score :  " + P2bilToplamPuan.ToString() + "\n" + "  3.Player Score :  " + P3bilToplamPuan.ToString();
            }

            string resultMessage;
            // Win and loss each need a strict gap to every bot, so any tie with a bot lands in the
            // third branch. Example: human 500 against bots 500, 300 and 200 is not above all
            // three, so the neither-won-nor-lost message is chosen.
            if (insToplamPuan < P1bilToplamPuan && insToplamPuan < P2bilToplamPuan && insToplamPuan < P3bilToplamPuan)
            {
                if (currentLanguage == "tr")
                    resultMessage = "  ÜZGÜNÜZ! BİLGİSAYAR  KAZANDI";
                else if (currentLanguage == "en")
                    resultMessage = "SORRY YOUR COMPUTER WON";
                else
                    resultMessage = "SORRY YOUR COMPUTER WON";
            }
            else if (insToplamPuan > P1bilToplamPuan && insToplamPuan > P2bilToplamPuan && insToplamPuan > P3bilToplamPuan)
            {
                if (currentLanguage == "tr")
                    resultMessage = "  TEBRİKLER! OYUNU  SİZ KAZANDINIZ.";
                else if (currentLanguage == "en")
                    resultMessage = "CONGRATULATIONS! YOU WON THE GAME";
                else
                    resultMessage = "CONGRATULATIONS! YOU WON THE GAME";
            }
            else
            {
                if (currentLanguage == "tr")
                    resultMessage = "  OYUNU NE KAZANDINIZ NEDE KAYBETTİNİZ!";
                else if (currentLanguage == "en")
                    resultMessage = "YOU WON'T WIN AND LOSE THE GAME";
                else
                    resultMessage = "YOU WON'T WIN AND LOSE THE GAME";
            }

            InfoGameOver(standingsMessage, resultMessage);
        }

        /// <summary>
        /// Shows the standings and the outcome as two alerts, with titles and button text chosen by
        /// the same language check as SonElPuanGoster. DisplayAlert is called without await, so
        /// both calls are issued back to back and this method returns without waiting for either
        /// alert to close.
        /// </summary>
        public void InfoGameOver(string standingsMessage, string resultMessage)
        {
            string currentLanguage = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            if (currentLanguage == "tr")
            {
                // The titles and button text follow the language here; the message bodies were
                // already localized by the caller.
                DisplayAlert("Oyun Sonu Puan Durumu", standingsMessage, "Tamam");
                DisplayAlert("OYUN BİTTİ", resultMessage, "Tamam");
            }
            else if (currentLanguage == "en")
            {
                DisplayAlert("End of game standings", standingsMessage, "OK");
                DisplayAlert("GAME OVER", resultMessage, "OK");
            }
            else
            {
                DisplayAlert("End of game standings", standingsMessage, "OK");
                DisplayAlert("GAME OVER", resultMessage, "OK");
            }
        }

        /* Burdaki kurallar sırasıyla yazıldı. Yukarıdan aşağıya göre biri sonallini alıyor. Eşit ise 100 veya 150 puanlık
         * yükseltme fonksiyon dışına başta yapılmış olabilir. Bütün ihtimaller difference(eşitlik farkı) arttırma puanları 100
         * puan düşük verilmiştir. Hepsi eşit ise 150 veriyor.  */

        public int[] PuanElSiralama(int[] arrElPuanlari)
        {
            // Adds a rank bonus to each of the four hand points. The bonuses follow rank points
            // 300, 200, 100 and 0 for first to fourth, and tied players share the average of the
            // places they cover. Two tied for first get 250 each, two tied for last get 50, three
            // tied for first get 200, three tied for last get 100, a tie in the middle gets 150,
            // and a four-way tie gives everyone 150.
            int P1BilPuan, P2BilPuan, P3BilPuan, InsPuan;
            // A new result array; the caller subtracts it from the unchanged hand points to get
            // each player's bonus.
            int[] arrSiralanmisPuanlar = new int[4];

            // Input order is P1, P2, P3, human. Only indices 0 to 3 are read and the input array
            // is never written, so the array needs at least four elements.
            P1BilPuan = arrElPuanlari[0];
            P2BilPuan = arrElPuanlari[1];
            P3BilPuan = arrElPuanlari[2];
            InsPuan = arrElPuanlari[3];

            //Hepsi eşitse kızıyorum
            if (P1BilPuan == P2BilPuan && P1BilPuan == P3BilPuan && P1BilPuan == InsPuan)
            {
                // Example: 10, 10, 10, 10 becomes 160 each. With all four equal, every later rule
                // needs at least one strict comparison that cannot hold, so nothing more is added.
                P1BilPuan += 150;
                P2BilPuan += 150;
                P3BilPuan += 150;
                InsPuan += 150;
            }

            // 3 oyuncu eşit ins küçükse
            if (P1BilPuan == P2BilPuan && P1BilPuan == P3BilPuan && P1BilPuan > InsPuan)
            {
                // The three tied bots split places one to three (200 each) and the lower human
                // gets nothing. Example: bots 20, 20, 20 and human 10 become 220, 220, 220 and 10.
                P1BilPuan += 200;
                P2BilPuan += 200;
                P3BilPuan += 200;
            }

            // 3 oyuncu eşit ins büyük kıyassa
            if (P1BilPuan == P2BilPuan && P1BilPuan == P3BilPuan && P1BilPuan < InsPuan)
            {
                // Here the human is alone on top and takes the full 300, while the three tied bots
                // share 100 each. Example: 10, 10, 10, 20 becomes 110, 110, 110, 320.
                P1BilPuan += 100;
                P2BilPuan += 100;
                P3BilPuan += 100;
                InsPuan += 300;
            }

            // 3 eşit values "insElPuan" = P3BilPuan küçükse
            if (P1BilPuan == InsPuan && P1BilPuan == P3BilPuan && P1BilPuan > P2BilPuan)
            {
                // Every rule is a separate if, not an else-if, and it tests the values as already
                // raised by the rules above it. Moving a rule or changing an amount can therefore
                // change which later rules match. A pattern that no rule matches passes through
                // unchanged.
                P1BilPuan += 200;
                P3BilPuan += 200;
                InsPuan += 200;
            }

            // P2BilPuan küçükse
            if (P1BilPuan == InsPuan && P1BilPuan == P3BilPuan && P2BilPuan > P1BilPuan)
            {
                P1BilPuan += 100;
                P3BilPuan += 100;
                InsPuan += 100;
                P2BilPuan += 300;
            }

            // 3 eşit P2BilP = insElPuan = P3BilPuan;
            if (P1BilPuan == InsPuan && P1BilPuan == P2BilPuan && P1BilPuan > P3BilPuan)
            {
                P1BilPuan += 200;
                P2BilPuan += 200;
                InsPuan += 200;
            }
            // P3 < insElPuan && P1BilPuan && P2BilPuan
            if (P1BilPuan == InsPuan && P1BilPuan == P2BilPuan && P3BilPuan > P1BilPuan)
            {
                P1BilPuan += 100;
                P2BilPuan += 100;
                InsPuan += 100;
                P3BilPuan += 300;
            }

            // 3 eşit ElBilPuan = insElPuan = P1BilPuan;
            if (InsPuan == P3BilPuan && InsPuan == P2BilPuan && P1BilPuan < InsPuan)
            {
                InsPuan += 200;
                P2BilPuan += 200;
                P3BilPuan += 200;
            }
            // ElBilPuan,insElPuan && P2BilPuan = P3BilPuan;
            if (InsPuan == P3BilPuan && InsPuan == P2BilPuan && InsPuan < P1BilPuan)
            {
                InsPuan += 100;
                P2BilPuan += 100;
                P3BilPuan += 100;
                P1BilPuan += 300;
            }


            //İki çift eşit

            if (P1BilPuan == P2BilPuan && P3BilPuan == InsPuan && P1BilPuan > P3BilPuan)
            {
                // Two pairs: the upper pair splits 300 and 200 (250 each) and the lower pair
                // splits 100 and 0 (50 each). Example: 20, 20, 10, 10 becomes 270, 270, 60, 60.
                P1BilPuan += 250;
                P2BilPuan += 250;
                P3BilPuan += 50;
                InsPuan += 50;
            }


            if (P1BilPuan == P2BilPuan && P3BilPuan == InsPuan && P1BilPuan < P3BilPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 50;
                P3BilPuan += 250;
                InsPuan += 250;
            }



            if (P1BilPuan == P3BilPuan && P2BilPuan == InsPuan && P1BilPuan < P2BilPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 250;
                P3BilPuan += 50;
                InsPuan += 250;
            }

            if (P1BilPuan == P3BilPuan && P2BilPuan == InsPuan && P1BilPuan > P2BilPuan)
            {
                P1BilPuan += 250;
                P2BilPuan += 50;
                P3BilPuan += 250;
                InsPuan += 50;
            }

            if (P1BilPuan == InsPuan && P3BilPuan == P2BilPuan && P1BilPuan > P3BilPuan)
            {
                P1BilPuan += 250;
                P2BilPuan += 50;
                P3BilPuan += 50;
                InsPuan += 250;
            }

            if (P1BilPuan == InsPuan && P3BilPuan == P2BilPuan && P1BilPuan < P3BilPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 250;
                P3BilPuan += 250;
                InsPuan += 50;
            }

            // Tek çift eşit
            if (P1BilPuan > P2BilPuan && P2BilPuan > P3BilPuan && P3BilPuan == InsPuan)
            {
                // One pair with two single players: the pair splits the points of the two places
                // it covers. Here P1 takes 300, P2 takes 200, and the tied P3 and human take 50
                // each. Example: 40, 30, 10, 10 becomes 340, 230, 60, 60.
                P1BilPuan += 300;
                P2BilPuan += 200;
                P3BilPuan += 50;
                InsPuan += 50;
            }

            if (P1BilPuan == P2BilPuan && P2BilPuan > InsPuan && InsPuan > P3BilPuan)
            {
                // A tie at the top takes 250 each, third place takes 100 and last place nothing.
                // Example: P1 30, P2 30, P3 10, human 20 becomes 280, 280, 10, 120.
                P1BilPuan += 250;
                P2BilPuan += 250;
                InsPuan += 100;
            }

            if (P1BilPuan == P2BilPuan && P2BilPuan > P3BilPuan && P3BilPuan > InsPuan)
            {
                P1BilPuan += 250;
                P2BilPuan += 250;
                P3BilPuan += 100;
            }

            if (P1BilPuan > P3BilPuan && P3BilPuan > P2BilPuan && P2BilPuan == InsPuan)
            {
                P1BilPuan += 300;
                P2BilPuan += 50;
                P3BilPuan += 200;
                InsPuan += 50;
            }

            if (P1BilPuan > P3BilPuan && P3BilPuan == P2BilPuan && P2BilPuan > InsPuan)
            {
                P1BilPuan += 300;
                // A tie in the middle splits 200 and 100, so both tied players get 150 while the
                // leader takes 300 and the last gets nothing.
                P2BilPuan += 150;
                P3BilPuan += 150;
            }

            if (P1BilPuan == P3BilPuan && P3BilPuan > P2BilPuan && P2BilPuan > InsPuan)
            {
                P1BilPuan += 250;
                P2BilPuan += 100;
                P3BilPuan += 250;
            }

            if (P1BilPuan == P3BilPuan && P3BilPuan > InsPuan && InsPuan > P2BilPuan)
            {
                P1BilPuan += 250;
                P3BilPuan += 250;
                InsPuan += 100;
            }

            if (P1BilPuan > InsPuan && InsPuan > P2BilPuan && P2BilPuan == P3BilPuan)
            {
                P1BilPuan += 300;
                P2BilPuan += 50;
                P3BilPuan += 50;
                InsPuan += 200;
            }

            if (P1BilPuan > InsPuan && InsPuan == P2BilPuan && P2BilPuan > P3BilPuan)
            {
                P1BilPuan += 300;
                P2BilPuan += 150;
                InsPuan += 150;
            }

            if (P1BilPuan > InsPuan && InsPuan == P3BilPuan && P3BilPuan > P2BilPuan)
            {
                P1BilPuan += 300;
                P3BilPuan += 150;
                InsPuan += 150;
            }

            if (P1BilPuan == InsPuan && InsPuan > P2BilPuan && P2BilPuan > P3BilPuan)
            {
                P1BilPuan += 250;
                P2BilPuan += 100;
                InsPuan += 250;
            }

            if (P1BilPuan == InsPuan && InsPuan > P3BilPuan && P3BilPuan > P2BilPuan)
            {
                P1BilPuan += 250;
                P3BilPuan += 100;
                InsPuan += 250;
            }

            if (P2BilPuan > P1BilPuan && P1BilPuan > P3BilPuan && P3BilPuan == InsPuan)
            {
                P1BilPuan += 200;
                P2BilPuan += 300;
                P3BilPuan += 50;
                InsPuan += 50;
            }

            if (P2BilPuan > P1BilPuan && P1BilPuan == P3BilPuan && P3BilPuan > InsPuan)
            {
                P1BilPuan += 150;
                P2BilPuan += 300;
                P3BilPuan += 150;
            }

            if (P2BilPuan > P1BilPuan && P1BilPuan == InsPuan && InsPuan > P3BilPuan)
            {
                P1BilPuan += 150;
                P2BilPuan += 300;
                InsPuan += 150;
            }

            if (P2BilPuan > P3BilPuan && P3BilPuan > P1BilPuan && P1BilPuan == InsPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 300;
                P3BilPuan += 200;
                InsPuan += 50;
            }

            if (P2BilPuan == P3BilPuan && P3BilPuan > P1BilPuan && P1BilPuan > InsPuan)
            {
                P1BilPuan += 100;
                P2BilPuan += 250;
                P3BilPuan += 250;
            }

            if (P2BilPuan == P3BilPuan && P3BilPuan > InsPuan && InsPuan > P1BilPuan)
            {
                P2BilPuan += 250;
                P3BilPuan += 250;
                InsPuan += 100;
            }

            if (P2BilPuan > InsPuan && InsPuan > P1BilPuan && P1BilPuan == P3BilPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 300;
                P3BilPuan += 50;
                InsPuan += 200;
            }

            if (P2BilPuan > InsPuan && InsPuan == P3BilPuan && P3BilPuan > P1BilPuan)
            {
                P2BilPuan += 300;
                P3BilPuan += 150;
                InsPuan += 150;
            }

            if (P2BilPuan == InsPuan && InsPuan > P1BilPuan && P1BilPuan > P3BilPuan)
            {
                P2BilPuan += 250;
                P1BilPuan += 100;
                InsPuan += 250;
            }

            if (P2BilPuan == InsPuan && InsPuan > P3BilPuan && P3BilPuan > P1BilPuan)
            {
                P2BilPuan += 250;
                P3BilPuan += 100;
                InsPuan += 250;
            }

            if (P3BilPuan > P1BilPuan && P1BilPuan > P2BilPuan && P2BilPuan == InsPuan)
            {
                P3BilPuan += 300;
                P1BilPuan += 200;
                P2BilPuan += 50;
                InsPuan += 50;
            }

            if (P3BilPuan > P1BilPuan && P1BilPuan == P2BilPuan && P2BilPuan > InsPuan)
            {
                P3BilPuan += 300;
                P1BilPuan += 150;
                P2BilPuan += 150;
            }

            if (P3BilPuan > P1BilPuan && P1BilPuan == InsPuan && InsPuan > P2BilPuan)
            {
                P3BilPuan += 300;
                P1BilPuan += 150;
                InsPuan += 150;
            }

            if (P3BilPuan > P2BilPuan && P2BilPuan > P1BilPuan && P1BilPuan == InsPuan)
            {
                P3BilPuan += 300;
                P2BilPuan += 200;
                P1BilPuan += 50;
                InsPuan += 50;
            }

            if (P3BilPuan > P2BilPuan && P2BilPuan == InsPuan && InsPuan > P1BilPuan)
            {
                P3BilPuan += 300;
                P2BilPuan += 150;
                InsPuan += 150;
            }

            if (P3BilPuan > InsPuan && InsPuan > P1BilPuan && P1BilPuan == P2BilPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 50;
                P3BilPuan += 300;
                InsPuan += 200;
            }

            if (P3BilPuan == InsPuan && InsPuan > P1BilPuan && P1BilPuan > P2BilPuan)
            {
                P3BilPuan += 250;
                P1BilPuan += 100;
                InsPuan += 250;
            }

            if (P3BilPuan == InsPuan && InsPuan > P2BilPuan && P2BilPuan > P1BilPuan)
            {
                P3BilPuan += 250;
                P2BilPuan += 100;
                InsPuan += 250;
            }

            if (InsPuan > P1BilPuan && P1BilPuan > P2BilPuan && P2BilPuan == P3BilPuan)
            {
                P3BilPuan += 50;
                P1BilPuan += 200;
                P2BilPuan += 50;
                InsPuan += 300;
            }

            if (InsPuan > P2BilPuan && P2BilPuan > P1BilPuan && P1BilPuan == P3BilPuan)
            {
                P3BilPuan += 50;
                P2BilPuan += 200;
                P1BilPuan += 50;
                InsPuan += 300;
            }

            if (InsPuan > P2BilPuan && P2BilPuan == P1BilPuan && P1BilPuan > P3BilPuan)
            {
                InsPuan += 300;
                P2BilPuan += 150;
                P1BilPuan += 150;
            }

            if (InsPuan > P3BilPuan && P3BilPuan > P1BilPuan && P1BilPuan == P2BilPuan)
            {
                P1BilPuan += 50;
                P2BilPuan += 50;
                P3BilPuan += 200;
                InsPuan += 300;
            }

            if (InsPuan > P3BilPuan && P3BilPuan == P1BilPuan && P1BilPuan > P2BilPuan)
            {
                P1BilPuan += 150;
                InsPuan += 300;
                P3BilPuan += 150;
            }

            if (InsPuan > P3BilPuan && P3BilPuan == P2BilPuan && P2BilPuan > P1BilPuan)
            {
                InsPuan += 300;
                P2BilPuan += 150;
                P3BilPuan += 150;
            }

            // Hepsi farklı
            if (P1BilPuan > P2BilPuan && P2BilPuan > P3BilPuan && P3BilPuan > InsPuan)
            {
                // All four differ, so points go by rank as 300, 200, 100 and 0. The last player
                // gets nothing, which is why these rules touch only three variables. Example: 40,
                // 30, 20, 10 becomes 340, 230, 120, 10.
                P1BilPuan += 300;
                P2BilPuan += 200;
                P3BilPuan += 100;
            }

            if (P1BilPuan > P2BilPuan && P2BilPuan > InsPuan && InsPuan > P3BilPuan)
            {
                P1BilPuan += 300;
                P2BilPuan += 200;
                InsPuan += 100;
            }

            if (P1BilPuan > P3BilPuan && P3BilPuan > P2BilPuan && P2BilPuan > InsPuan)
            {
                P1BilPuan += 300;
                P3BilPuan += 200;
                P2BilPuan += 100;
            }

            if (P1BilPuan > P3BilPuan && P3BilPuan > InsPuan && InsPuan > P2BilPuan)
            {
                P1BilPuan += 300;
                P3BilPuan += 200;
                InsPuan += 100;
            }

            if (P1BilPuan > InsPuan && InsPuan > P2BilPuan && P2BilPuan > P3BilPuan)
            {
                P1BilPuan += 300;
                InsPuan += 200;
                P2BilPuan += 100;
            }

            if (P1BilPuan > InsPuan && InsPuan > P3BilPuan && P3BilPuan > P2BilPuan)
            {
                P1BilPuan += 300;
                InsPuan += 200;
                P3BilPuan += 100;
            }

            if (P2BilPuan > P1BilPuan && P1BilPuan > P3BilPuan && P3BilPuan > InsPuan)
            {
                P2BilPuan += 300;
                P1BilPuan += 200;
                P3BilPuan += 100;
            }

            if (P2BilPuan > P1BilPuan && P1BilPuan > InsPuan && InsPuan > P3BilPuan)
            {
                P2BilPuan += 300;
                P1BilPuan += 200;
                InsPuan += 100;
            }

            if (P2BilPuan > P3BilPuan && P3BilPuan > P1BilPuan && P1BilPuan > InsPuan)
            {
                P2BilPuan += 300;
                P3BilPuan += 200;
                P1BilPuan += 100;
            }

            if (P2BilPuan > P3BilPuan && P3BilPuan > InsPuan && InsPuan > P1BilPuan)
            {
                P2BilPuan += 300;
                P3BilPuan += 200;
                InsPuan += 100;
            }

            if (P2BilPuan > InsPuan && InsPuan > P1BilPuan && P1BilPuan > P3BilPuan)
            {
                P2BilPuan += 300;
                InsPuan += 200;
                P1BilPuan += 100;
            }

            if (P2BilPuan > InsPuan && InsPuan > P3BilPuan && P3BilPuan > P1BilPuan)
            {
                P2BilPuan += 300;
                InsPuan += 200;
                P3BilPuan += 100;
            }

            if (P3BilPuan > P1BilPuan && P1BilPuan > P2BilPuan && P2BilPuan > InsPuan)
            {
                P3BilPuan += 300;
                P1BilPuan += 200;
                P2BilPuan += 100;
            }

            if (P3BilPuan > P1BilPuan && P1BilPuan > InsPuan && InsPuan > P2BilPuan)
            {
                P3BilPuan += 300;
                P1BilPuan += 200;
                InsPuan += 100;
            }

            if (P3BilPuan > P2BilPuan && P2BilPuan > P1BilPuan && P1BilPuan > InsPuan)
            {
                P3BilPuan += 300;
                P2BilPuan += 200;
                P1BilPuan += 100;
            }

            if (P3BilPuan > P2BilPuan && P2BilPuan > InsPuan && InsPuan > P1BilPuan)
            {
                P3BilPuan += 300;
                P2BilPuan += 200;
                InsPuan += 100;
            }

            if (P3BilPuan > InsPuan && InsPuan > P1BilPuan && P1BilPuan > P2BilPuan)
            {
                P3BilPuan += 300;
                InsPuan += 200;
                P1BilPuan += 100;
            }

            if (P3BilPuan > InsPuan && InsPuan > P2BilPuan && P2BilPuan > P1BilPuan)
            {
                P3BilPuan += 300;
                InsPuan += 200;
                P2BilPuan += 100;
            }

            if (InsPuan > P1BilPuan && P1BilPuan > P2BilPuan && P2BilPuan > P3BilPuan)
            {
                InsPuan += 300;
                P1BilPuan += 200;
                P2BilPuan += 100;
            }

            if (InsPuan > P1BilPuan && P1BilPuan > P3BilPuan && P3BilPuan > P2BilPuan)
            {
                InsPuan += 300;
                P1BilPuan += 200;
                P3BilPuan += 100;
            }

            if (InsPuan > P2BilPuan && P2BilPuan > P1BilPuan && P1BilPuan > P3BilPuan)
            {
                InsPuan += 300;
                P2BilPuan += 200;
                P1BilPuan += 100;
            }

            if (InsPuan > P2BilPuan && P2BilPuan > P3BilPuan && P3BilPuan > P1BilPuan)
            {
                InsPuan += 300;
                P2BilPuan += 200;
                P3BilPuan += 100;
            }

            if (InsPuan > P3BilPuan && P3BilPuan > P1BilPuan && P1BilPuan > P2BilPuan)
            {
                InsPuan += 300;
                P3BilPuan += 200;
                P1BilPuan += 100;
            }

            if (InsPuan > P3BilPuan && P3BilPuan > P2BilPuan && P2BilPuan > P1BilPuan)
            {
                InsPuan += 300;
                P3BilPuan += 200;
                P2BilPuan += 100;
            }

            // Written back in the input order, so index i of the result belongs to the same player
            // as index i of the input.
            arrSiralanmisPuanlar[0] = P1BilPuan;
            arrSiralanmisPuanlar[1] = P2BilPuan;
            arrSiralanmisPuanlar[2] = P3BilPuan;
            arrSiralanmisPuanlar[3] = InsPuan;

            return arrSiralanmisPuanlar;
        }

        /* TURNUVA PUAN HESAPLAMASI */
        public void PuanHesapla()
        {
            // Scores one hand. It reads each player's three-card total, ranks the four totals
            // through PuanElSiralama, and adds the ranked points to the running totals
            // P1bilToplamPuan, P2bilToplamPuan, P3bilToplamPuan and insToplamPuan. Each call adds
            // to those totals, so calling it twice for the same hand would count that hand twice.
            int[] arrElPuanlari = new int[4];
            int[] fark;
            int insFark = 0;
            int P1BilFark = 0;
            int P2BilFark = 0;
            int P3BilFark = 0;
            int P3BilPuan, P2BilPuan, P1BilPuan, InsPuan;

            // The raw card-point totals are kept in P1bilElPuan through insElPuan, which the bonus
            // subtraction and the display calls below read.
            P1bilElPuan = P1GoBilPuanTable();
            P2bilElPuan = P2GoBilPuanTable();
            P3bilElPuan = P3GoBilPuanTable();
            insElPuan = GoInsPuanTable();

            arrElPuanlari[0] = P1bilElPuan;
            arrElPuanlari[1] = P2bilElPuan;
            arrElPuanlari[2] = P3bilElPuan;
            arrElPuanlari[3] = insElPuan;

            // fark holds the hand points with rank bonuses added, in the order P1, P2, P3, human.
            fark = PuanElSiralama(arrElPuanlari);

            P1BilPuan = fark[0];
            P2BilPuan = fark[1];
            P3BilPuan = fark[2];
            InsPuan = fark[3];

            // Subtracting the raw hand points leaves only the bonus. Example: a hand of 40 that
            // ranks first gives 340 in fark and a bonus of 300.
            P1BilFark = P1BilPuan - P1bilElPuan;
            P2BilFark = P2BilPuan - P2bilElPuan;
            P3BilFark = P3BilPuan - P3bilElPuan;
            insFark = InsPuan - insElPuan;

            // SonElMi is false for ordinary hands; ElHesapla_Clicked sets it to true just before
            // the last hand is scored, which doubles everything added and shown for that hand.
            if (SonElMi == false) // Standart puan sistemi
            {           
                // Ordinary-hand example: a hand of 40 ranked first adds 340 to the total. The
                // labels then read 40 for the hand, 300 for the bonus and 340 for the hand with
                // bonus.
                P1bilToplamPuan += P1BilPuan;
                P2bilToplamPuan += P2BilPuan;
                P3bilToplamPuan += P3BilPuan;
                insToplamPuan += InsPuan;

                //ELDEKİ PUAN FARK ENTRY
                YazEntryPuanFark1(insElPuan, P1bilElPuan, P2bilElPuan, P3bilElPuan);
                // The Fark1 labels get the raw hand points and the Fark2 labels get the bonus
                // alone. The argument order here is human first, then P1, P2 and P3, unlike the
                // arrays.
                YazEntryPuanFark2(insFark, P1BilFark, P2BilFark, P3BilFark);

                //ELDEKİ PUAN ENTRY
                YazEntryElPuan(InsPuan, P1BilPuan, P2BilPuan, P3BilPuan);

                //TOPLAM PUAN ENTRY
                YazEntryPuanDurumu(insToplamPuan, P1bilToplamPuan, P2bilToplamPuan, P3bilToplamPuan);
            }

            else // Çarpan sistemi
            {
                // P1-P2-P3 ve insan'ın toplam puanları
                P1bilToplamPuan += (P1BilPuan * 2);
                P2bilToplamPuan += (P2BilPuan * 2);
                P3bilToplamPuan += (P3BilPuan * 2);
                insToplamPuan += (InsPuan * 2);

                //ELDEKİ PUAN FARK ENTRY
                YazEntryPuanFark1(insElPuan * 2, P1bilElPuan * 2, P2bilElPuan * 2, P3bilElPuan * 2);

                // Last-hand example: a hand of 40 ranked first adds 680 to the total, and the
                // labels read 80, 600 and 680, each twice the ordinary value. The total labels
                // still show the undoubled running sums plus this doubled hand.
                YazEntryPuanFark2(insFark * 2, P1BilFark * 2, P2BilFark * 2, P3BilFark * 2);

                //ELDEKİ PUAN ENTRY
                YazEntryElPuan((InsPuan * 2), (P1BilPuan * 2), (P2BilPuan * 2), (P3BilPuan * 2));

                //TOPLAM PUAN ENTRY
                YazEntryPuanDurumu(insToplamPuan, P1bilToplamPuan, P2bilToplamPuan, P3bilToplamPuan);
            }
        }

        /// <summary>
        /// Writes the four running totals, human first, to the total-points label text fields. The
        /// caller passes the totals after the current hand was added.
        /// </summary>
        public void YazEntryPuanDurumu(int insTPuan, int P1bilTPuan, int P2bilTPuan, int P3bilTPuan)
        {
            LblTxtInsTopPuan = string.Format("{0}", insTPuan);
            LblTxtP1TopPuan = string.Format("{0}", P1bilTPuan);
            LblTxtP2TopPuan = string.Format("{0}", P2bilTPuan);
            LblTxtP3TopPuan = string.Format("{0}", P3bilTPuan);
        }
        /// <summary>
        /// Writes the bonus part of the hand (ranked points minus hand points) to the second
        /// difference label fields, human first.
        /// </summary>
        public void YazEntryPuanFark2(int insFPuan, int P1bilFPuan, int P2bilFPuan, int P3bilFPuan)
        {
            LblTxtSizFarkPuan2 = string.Format("{0}", insFPuan);
            LblTxtP1FarkPuan2 = string.Format("{0}", P1bilFPuan);
            LblTxtP2FarkPuan2 = string.Format("{0}", P2bilFPuan);
            LblTxtP3FarkPuan2 = string.Format("{0}", P3bilFPuan);
        }
        /// <summary>
        /// Writes the raw three-card hand points to the first difference label fields, human first.
        /// </summary>
        public void YazEntryPuanFark1(int insFPuan, int P1bilFPuan, int P2bilFPuan, int P3bilFPuan)
        {
            LblTxtSizFarkPuan1 = string.Format("{0}", insFPuan);
            LblTxtP1FarkPuan1 = string.Format("{0}", P1bilFPuan);
            LblTxtP2FarkPuan1 = string.Format("{0}", P2bilFPuan);
            LblTxtP3FarkPuan1 = string.Format("{0}", P3bilFPuan);
        }

        /// <summary>
        /// Shows the hand points with bonus. The parameters share the names of the hand-point
        /// fields and hide them inside this method, so the values written are the ones passed in,
        /// not the fields.
        /// </summary>
        public void YazEntryElPuan(int insElPuan, int P1bilElPuan, int P2bilElPuan, int P3bilElPuan)
        {
            // All four hand-score labels get red text on the same light background on every call,
            // so they are restyled for each hand.
            lblSizinElPuan.TextColor = Color.Red;
            lblSizinElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            lblP1ElPuan.TextColor = Color.Red;
            lblP1ElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            lblP2ElPuan.TextColor = Color.Red;
            lblP2ElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            lblP3ElPuan.TextColor = Color.Red;
            lblP3ElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            // string.Format with "{0}" turns each int into its text form for the label fields.
            LblTxtInsElPuan = string.Format("{0}", insElPuan);
            LblTxtP1ElPuan = string.Format("{0}", P1bilElPuan);
            LblTxtP2ElPuan = string.Format("{0}", P2bilElPuan);
            LblTxtP3ElPuan = string.Format("{0}", P3bilElPuan);
        }

        /* ANA PUAN HESAPLAMA METODU */
        public void ElHesapla_Clicked(object sender, EventArgs e)
        {
            // The button stays disabled after each click until Kart_Clicked lays the third card
            // of the next round.
            ElHesaplaBtn.IsEnabled = false;
            /* Destede 12'den fazla kart varsa devam eden her elde */
            if (kapaliKartlar.CountOfKapaliKart() > 12)
            {
                // Scoring comes before dealing, so the hand is scored from the cards chosen this
                // round before KapaliKartDagit puts new cards into the chosen slots.
                OrtaKartImgSrcRemove();
                PuanHesapla();
                // Draws four cards, one into each player's first selected slot.
                KapaliKartDagit();
                // Runs after the deal, on the hands as refilled.
                BilgisayarinSectigiKartlar();
            }
            /* Destede 12 kart kaldı ise turnuvadaki son eldeki silinen 0 kartları oraya yerleştiriyorum */
            else if (kapaliKartlar.CountOfKapaliKart() == 12)
            {
                OrtaKartImgSrcRemove();
                PuanHesapla();
                // Exactly 12 cards is four players times three chosen slots, so this deal empties
                // the deck and the next press takes the count 0 branch.
                SonElKapaliKartDagit();
                BilgisayarinSectigiKartlar();
            }
            /* Oyunun bittiği turnuva puan aşaması */
            else if (kapaliKartlar.CountOfKapaliKart() == 0)
            {
                // Must be set before SonElPuanGoster, because PuanHesapla inside it checks SonElMi
                // to double this last hand.
                SonElMi = true;
                OrtaKartImgSrcRemove();
                SonElPuanGoster();
                // Started on the thread pool and not awaited. It reads the lb fields that
                // SonElPuanGoster has just filled, so it must stay after that call.
                Task.Run(InsertLeaderBoardAsync);                   
            }
        }

        /* Multiplayer toplam turnuva puanı */
        public async Task InsertLeaderBoardAsync()
        {
            /* Multiplayer puanları kaydediliyor */
            lBoard = new LiderlikTable4Multi
            {
                SizPuan = lbSizPuan,
                P1RakipPuan = P1lbRakipPuan,
                P2RakipPuan = P2lbRakipPuan,
                P3RakipPuan = P3lbRakipPuan
            };

            // The row is built from lbSizPuan and the three P*lbRakipPuan values that
            // SonElPuanGoster set from the final totals. The new row is also kept in lBoard before
            // SaveItemAsync is awaited.
            await App.SQLiteDb4Multi.SaveItemAsync(lBoard);
        }

        #region BİLGİSAYAR_VE_KULLANICI_ELLERİ
        /* ÜÇ OYNAYANLIK İLK BODLARIN İNSAN TARAFINDAN BAKILMIŞ KARTLARIN PUAN İŞLEMLERİ BURADA YAPILIYOR */
        public int GoInsPuanTable()
        {
            // Builds a new KartPuan4Multi from the human's three card-point fields on each call,
            // stores it in insKartPuan and returns its ToplamPuan as the hand points.
            insKartPuan = new KartPuan4Multi(elinsKartPuan1, elinsKartPuan2, elinsKartPuan3);
            return insKartPuan.ToplamPuan();
        }
        /* Seçilen üç kartın problar yardımıyla toplam puanlamasının izlendiği fonksiyon */
        public int P1GoBilPuanTable()
        {
            // Works the same way for bot 1's three card-point fields; the bot versions differ only
            // in which fields they read and which KartPuan4Multi field they replace.
            P1bilKartPuan = new KartPuan4Multi(P1elbilKartPuan1, P1elbilKartPuan2, P1elbilKartPuan3);
            return P1bilKartPuan.ToplamPuan();
        }
        public int P2GoBilPuanTable()
        {
            // Bot 2's hand points, built from its three card-point fields and kept in
            // P2bilKartPuan.
            P2bilKartPuan = new KartPuan4Multi(P2elbilKartPuan1, P2elbilKartPuan2, P2elbilKartPuan3);
            return P2bilKartPuan.ToplamPuan();
        }
        public int P3GoBilPuanTable()
        {
            // Bot 3's hand points, built from its three card-point fields and kept in
            // P3bilKartPuan.
            P3bilKartPuan = new KartPuan4Multi(P3elbilKartPuan1, P3elbilKartPuan2, P3elbilKartPuan3);
            return P3bilKartPuan.ToplamPuan();
        }
        #endregion
        /// <summary>
        /// Refills one card per player for an ordinary hand. The slot at each player's first
        /// selected index gets the next deck card, in the order human, bot 1, bot 2, bot 3, so four
        /// cards leave the deck on each call.
        /// </summary>
        public void KapaliKartDagit()
        {
            Kart4Multi P1bilKart, P2bilKart, P3bilKart;

            /* İnsanın seçilen ilk kartı desteden gelen kart ile güncelleniyor */
            Kart4Multi insKart = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            // Only the human's slot is re-enabled so it can be tapped again; the bot slots have no
            // such step and are shown with KartGoster instead of KartGosterImageButton.
            insanKartlar[insIndexSecilen1].IsEnabled = true;
            insan.YerineKagitGeldi(insIndexSecilen1, insKart);
            KartGosterImageButton(insKart, insanKartlar[insIndexSecilen1]);
            /* Bot 1 */
            P1bilKart = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            // Each draw reads UstKart and then calls KartGitti before the next player draws, so
            // deck order decides who gets which card.
            bilgisayarP1.YerineKagitGeldi(P1bilIndexSecilen1, P1bilKart);
            KartGoster(P1bilKart, bilgisayarP1Kartlar[P1bilIndexSecilen1]);
            /* Bot 2 */
            P2bilKart = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP2.YerineKagitGeldi(P2bilIndexSecilen1, P2bilKart);
            KartGoster(P2bilKart, bilgisayarP2Kartlar[P2bilIndexSecilen1]);
            /* Bot 3 */
            P3bilKart = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP3.YerineKagitGeldi(P3bilIndexSecilen1, P3bilKart);
            KartGoster(P3bilKart, bilgisayarP3Kartlar[P3bilIndexSecilen1]);
        }

        /// <summary>
        /// Last-hand refill: replaces all three selected slots of every player, drawing 12 cards,
        /// which is the whole deck in the count 12 branch. Each slot's image Source is cleared
        /// before the new card is shown.
        /// </summary>
        public void SonElKapaliKartDagit()
        {
            // Draw order differs from KapaliKartDagit: bot 1 takes the first three cards, bot 2
            // the next three, bot 3 the next three, and the human the last three.
            bilgisayarP1Kartlar[P1bilIndexSecilen1].Source = null;
            Kart4Multi P1bilKart1 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP1.YerineKagitGeldi(P1bilIndexSecilen1, P1bilKart1);
            KartGoster(P1bilKart1, bilgisayarP1Kartlar[P1bilIndexSecilen1]);

            bilgisayarP1Kartlar[P1bilIndexSecilen2].Source = null;
            Kart4Multi P1bilKart2 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP1.YerineKagitGeldi(P1bilIndexSecilen2, P1bilKart2);
            KartGoster(P1bilKart2, bilgisayarP1Kartlar[P1bilIndexSecilen2]);

            bilgisayarP1Kartlar[P1bilIndexSecilen3].Source = null;
            Kart4Multi P1bilKart3 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP1.YerineKagitGeldi(P1bilIndexSecilen3, P1bilKart3);
            KartGoster(P1bilKart3, bilgisayarP1Kartlar[P1bilIndexSecilen3]);

            bilgisayarP2Kartlar[P2bilIndexSecilen1].Source = null;
            Kart4Multi P2bilKart1 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP2.YerineKagitGeldi(P2bilIndexSecilen1, P2bilKart1);
            KartGoster(P2bilKart1, bilgisayarP2Kartlar[P2bilIndexSecilen1]);

            bilgisayarP2Kartlar[P2bilIndexSecilen2].Source = null;
            Kart4Multi P2bilKart2 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP2.YerineKagitGeldi(P2bilIndexSecilen2, P2bilKart2);
            KartGoster(P2bilKart2, bilgisayarP2Kartlar[P2bilIndexSecilen2]);

            bilgisayarP2Kartlar[P2bilIndexSecilen3].Source = null;
            Kart4Multi P2bilKart3 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP2.YerineKagitGeldi(P2bilIndexSecilen3, P2bilKart3);
            KartGoster(P2bilKart3, bilgisayarP2Kartlar[P2bilIndexSecilen3]);

            bilgisayarP3Kartlar[P3bilIndexSecilen1].Source = null;
            Kart4Multi P3bilKart1 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP3.YerineKagitGeldi(P3bilIndexSecilen1, P3bilKart1);
            KartGoster(P3bilKart1, bilgisayarP3Kartlar[P3bilIndexSecilen1]);

            bilgisayarP3Kartlar[P3bilIndexSecilen2].Source = null;
            Kart4Multi P3bilKart2 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP3.YerineKagitGeldi(P3bilIndexSecilen2, P3bilKart2);
            KartGoster(P3bilKart2, bilgisayarP3Kartlar[P3bilIndexSecilen2]);

            bilgisayarP3Kartlar[P3bilIndexSecilen3].Source = null;
            Kart4Multi P3bilKart3 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            bilgisayarP3.YerineKagitGeldi(P3bilIndexSecilen3, P3bilKart3);
            KartGoster(P3bilKart3, bilgisayarP3Kartlar[P3bilIndexSecilen3]);

            // The human's three slots are re-enabled as well, as in KapaliKartDagit, and shown
            // with KartGosterImageButton.
            insanKartlar[insIndexSecilen1].IsEnabled = true;
            insanKartlar[insIndexSecilen1].Source = null;
            Kart4Multi insKart = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            insan.YerineKagitGeldi(insIndexSecilen1, insKart);
            KartGosterImageButton(insKart, insanKartlar[insIndexSecilen1]);

            insanKartlar[insIndexSecilen2].IsEnabled = true;
            insanKartlar[insIndexSecilen2].Source = null;
            Kart4Multi insKart2 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            insan.YerineKagitGeldi(insIndexSecilen2, insKart2);
            KartGosterImageButton(insKart2, insanKartlar[insIndexSecilen2]);

            insanKartlar[insIndexSecilen3].IsEnabled = true;
            insanKartlar[insIndexSecilen3].Source = null;
            Kart4Multi insKart3 = kapaliKartlar.UstKart(); kapaliKartlar.KartGitti();
            insan.YerineKagitGeldi(insIndexSecilen3, insKart3);
            KartGosterImageButton(insKart3, insanKartlar[insIndexSecilen3]);

        }

    }

}
