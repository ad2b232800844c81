/*
 * Implements the rules of a multi-hand card game. Deste4Multi builds a 108-card double deck and
 * shuffles it with HelpFunctions.Shuffle, then hands out 17-card El4Multi hands and a 40-card
 * KapaliKartlar4Multi face-down pile from the top (the end) of its list. El4Multi tracks which
 * positions have been played. BilgisayarKartSec4Multi reads those flags to pick three hand
 * positions for the computer by trying five searches in priority order. Three ITipPuan4Multi
 * classes score a three-card group by its suit pattern, and Puan4Multi delegates to whichever one
 * it is given. Two Xamarin.Forms behaviors clear the binding context of the image or image button
 * they are attached to.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using System.Timers;
using Xamarin.Forms.Xaml;

using Plugin.Multilingual;
using Plugin.Toasts;
using SQLite;
using Xamarin.Essentials;

namespace find11x4p
{
    /// <summary>
    /// Chooses three positions of an El4Multi hand for the computer. It holds no per-hand state, so
    /// the same instance can be reused across turns.
    /// </summary>
    public class BilgisayarKartSec4Multi
    {
        public List<Kart4Multi> bilKartlarSec = new List<Kart4Multi>();
        /// <summary>
        /// Helper whose predicates (suit, joker, sum-11 and ranking checks) drive every AraKart
        /// search below.
        /// </summary>
        public KartOzelFonsiyonlar4Multi kof = new KartOzelFonsiyonlar4Multi();
        /// <summary>
        /// Holds the result of the last BilgisayarDusunSec call. Each AraKart attempt overwrites
        /// it, so after a call in which every search fails it is null.
        /// </summary>
        public int[] secilenKartlarDizisi;
        /// <summary>
        /// Runs AraKart1 to AraKart5 in that order and stops at the first one that returns a
        /// non-empty array. The result holds hand positions (0–16), not cards. Because AraKart5
        /// accepts any three distinct unplayed positions, null comes back only when fewer than
        /// three cards in the hand are unplayed.
        /// </summary>
        public int[] BilgisayarDusunSec(El4Multi bilgisayarEli)
        {
            bool tekrarDongu = true;
            // kontrol selects which search runs. It goes from 1 to 5, one step per loop pass.
            int kontrol = 1;
            do
            {
                switch (kontrol)
                {
                    case 1:
                        secilenKartlarDizisi = AraKart1(bilgisayarEli);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            tekrarDongu = false;
                        }
                        break;
                    case 2:
                        secilenKartlarDizisi = AraKart2(bilgisayarEli);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            tekrarDongu = false;
                        }
                        break;
                    case 3:
                        secilenKartlarDizisi = AraKart3(bilgisayarEli);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            tekrarDongu = false;
                        }
                        break;
                    case 4:
                        secilenKartlarDizisi = AraKart4(bilgisayarEli);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            tekrarDongu = false;
                        }
                        break;
                    case 5:
                        secilenKartlarDizisi = AraKart5(bilgisayarEli);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            tekrarDongu = false;
                        }
                        break;
                    default:
                        break;

                }
                // kontrol is increased even after a match, but tekrarDongu is already false, so
                // the loop ends anyway. After step 5 the loop ends whatever the result was.
                kontrol = kontrol + 1;
                if (kontrol > 5)
                {
                    tekrarDongu = false;
                }

            } while (tekrarDongu);

            // Returns the shared field, not a local copy. A later call replaces its value.
            return secilenKartlarDizisi;
        } // bilgisayar kartlarını seçen metot..

        public bool IsNullOrEmpty(int[] array) // dizi null mı else boş mu kontrol metotu
        {
            return (array == null || array.Length == 0);
        }

        /// <summary>
        /// Walks every ordered triple of distinct unplayed positions, so each set of three cards is
        /// seen in all six orders. The first triple in ascending (index1, index2, index3) order
        /// that passes wins. Returns null when no triple passes, which lets BilgisayarDusunSec move
        /// on to AraKart2.
        /// </summary>
        public int[] AraKart1(El4Multi ilkBilKartLst) // aynı cinsten üç kart (1. kontrol)
        {
            int[] secilenKartlarDizisi = new int[3];
            for (int index1 = 0; index1 < 17; index1++)
            {
                if (!ilkBilKartLst.OynandiMi(index1))
                {
                    for (int index2 = 0; index2 < 17; index2++)
                    {
                        if (!ilkBilKartLst.OynandiMi(index2))
                        {
                            for (int index3 = 0; index3 < 17; index3++)
                            {
                                if (!ilkBilKartLst.OynandiMi(index3))
                                {
                                    // Distinct positions are needed because the loops run
                                    // independently and would otherwise pair a card with itself.
                                    if (index1 != index2 && index1 != index3 && index2 != index3)
                                    {
                                        if (kof.UcuAyniCinsMI(ilkBilKartLst.KartGetir(index1), ilkBilKartLst.KartGetir(index2),
                                            ilkBilKartLst.KartGetir(index3)))
                                        {
                                            // The pair checks run in a fixed order: (index1,
                                            // index2), then (index1, index3), then (index2,
                                            // index3), and only then the three-card sum. The first
                                            // one that holds decides the layout of the result.
                                            if (kof.SayilarToplami11Mi(ilkBilKartLst.KartGetir(index1),
                                                ilkBilKartLst.KartGetir(index2)))
                                            {
                                                secilenKartlarDizisi[0] = index1;
                                                secilenKartlarDizisi[1] = index2;
                                                // The third slot is not a loop index. It takes
                                                // whatever kof.EnBuyukDegerliKart returns for the
                                                // hand and the three positions, with the matched
                                                // pair passed first.
                                                secilenKartlarDizisi[2] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                    index1, index2, index3);

                                                return secilenKartlarDizisi;
                                            }
                                            else if (kof.SayilarToplami11Mi(ilkBilKartLst.KartGetir(index1),
                                                ilkBilKartLst.KartGetir(index3)))
                                            {
                                                secilenKartlarDizisi[0] = index1;
                                                secilenKartlarDizisi[1] = index3;
                                                secilenKartlarDizisi[2] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                    index1, index3, index2);

                                                return secilenKartlarDizisi;
                                            }
                                            else if (kof.SayilarToplami11Mi(ilkBilKartLst.KartGetir(index2),
                                                ilkBilKartLst.KartGetir(index3)))
                                            {
                                                // For the (index2, index3) pair, index3 goes in slot
                                                // 0 and index2 in slot 1, and the remaining card
                                                // index1 is passed last to EnBuyukDegerliKart.
                                                secilenKartlarDizisi[0] = index3;
                                                secilenKartlarDizisi[1] = index2;
                                                secilenKartlarDizisi[2] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                    index3, index2, index1);

                                                return secilenKartlarDizisi;
                                            }
                                            else if (kof.SayilarToplami11Mi(ilkBilKartLst.KartGetir(index1),
                                                ilkBilKartLst.KartGetir(index2), ilkBilKartLst.KartGetir(index3)))
                                            {
                                                // When only the three-card sum check holds, the
                                                // positions are returned in reverse loop order with
                                                // no ranking call.
                                                secilenKartlarDizisi[0] = index3;
                                                secilenKartlarDizisi[1] = index2;
                                                secilenKartlarDizisi[2] = index1;

                                                return secilenKartlarDizisi;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // No unplayed triple met any rule.
            return null;
        } // bilgisayar için aynı cinsten üç kart kontrolü..
        /// <summary>
        /// Same triple walk as AraKart1, but the triple must pass kof.IkisiAyniCinsMi and contain a
        /// card for which kof.JokerMi holds.
        /// </summary>
        public int[] AraKart2(El4Multi ilkBilKartLst) // joker da olduğu aynı cinsten üç kart (2. kontrol)
        {
            int[] secilenKartlarDizisi = new int[3];
            for (int index1 = 0; index1 < 17; index1++)
            {
                if (!ilkBilKartLst.OynandiMi(index1))
                {
                    for (int index2 = 0; index2 < 17; index2++)
                    {
                        if (!ilkBilKartLst.OynandiMi(index2))
                        {
                            for (int index3 = 0; index3 < 17; index3++)
                            {
                                if (!ilkBilKartLst.OynandiMi(index3))
                                {
                                    if (index1 != index2 && index1 != index3 && index2 != index3)
                                    {
                                        if (kof.IkisiAyniCinsMi(ilkBilKartLst.KartGetir(index1), ilkBilKartLst.KartGetir(index2),
                                            ilkBilKartLst.KartGetir(index3)))
                                        {
                                            // The joker checks run for index1, then index2, then
                                            // index3. For the first position that passes, the
                                            // other two cards must fail the sum-11 test
                                            // (SayilarToplami11denFarkliMi) for the triple to be
                                            // taken.
                                            if (kof.JokerMi(ilkBilKartLst.KartGetir(index1)))
                                            {
                                                if (kof.SayilarToplami11denFarkliMi(ilkBilKartLst.KartGetir(index2),
                                                    ilkBilKartLst.KartGetir(index3)))
                                                {
                                                    // Whichever position holds the joker, the result
                                                    // keeps plain loop order [index1, index2, index3].
                                                    secilenKartlarDizisi[0] = index1;
                                                    secilenKartlarDizisi[1] = index2;
                                                    secilenKartlarDizisi[2] = index3;

                                                    return secilenKartlarDizisi;
                                                }

                                            }
                                            if (kof.JokerMi(ilkBilKartLst.KartGetir(index2)))
                                            {
                                                if (kof.SayilarToplami11denFarkliMi(ilkBilKartLst.KartGetir(index1),
                                                    ilkBilKartLst.KartGetir(index3)))
                                                {
                                                    secilenKartlarDizisi[0] = index1;
                                                    secilenKartlarDizisi[1] = index2;
                                                    secilenKartlarDizisi[2] = index3;

                                                    return secilenKartlarDizisi;
                                                }

                                            }
                                            if (kof.JokerMi(ilkBilKartLst.KartGetir(index3)))
                                            {
                                                if (kof.SayilarToplami11denFarkliMi(ilkBilKartLst.KartGetir(index1),
                                                    ilkBilKartLst.KartGetir(index2)))
                                                {
                                                    secilenKartlarDizisi[0] = index1;
                                                    secilenKartlarDizisi[1] = index2;
                                                    secilenKartlarDizisi[2] = index3;

                                                    return secilenKartlarDizisi;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // No triple of this shape exists among the unplayed cards.
            return null;
        }
        /// <summary>
        /// Takes the first triple that passes kof.UcuAyniCinsMI, with no sum condition. When called
        /// from BilgisayarDusunSec on an unchanged hand, any such triple whose pairs or total
        /// passed AraKart1's sum checks was already taken there.
        /// </summary>
        public int[] AraKart3(El4Multi ilkBilKartLst) // aynı cinsten üç kart (3.kontrol)
        {
            int[] secilenKartlarDizisi = new int[3];
            for (int index1 = 0; index1 < 17; index1++)
            {
                if (!ilkBilKartLst.OynandiMi(index1))
                {
                    for (int index2 = 0; index2 < 17; index2++)
                    {
                        if (!ilkBilKartLst.OynandiMi(index2))
                        {
                            for (int index3 = 0; index3 < 17; index3++)
                            {
                                if (!ilkBilKartLst.OynandiMi(index3))
                                {
                                    if (index1 != index2 && index1 != index3 && index2 != index3)
                                    {
                                        if (kof.UcuAyniCinsMI(ilkBilKartLst.KartGetir(index1), ilkBilKartLst.KartGetir(index2),
                                            ilkBilKartLst.KartGetir(index3)))
                                        {
                                            // The slots are filled in order and feed each other.
                                            // Slot 1 passes slot 0's result back into
                                            // EnBuyukDegerliKart, and slot 2 passes both earlier
                                            // results. Reordering these three lines changes what
                                            // is chosen.
                                            secilenKartlarDizisi[0] = kof.EnBuyukDegerliKart(ilkBilKartLst, index2,
                                                index3, index1);
                                            secilenKartlarDizisi[1] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                secilenKartlarDizisi[0], index3, index2);
                                            secilenKartlarDizisi[2] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                secilenKartlarDizisi[0], secilenKartlarDizisi[1], index3);

                                            return secilenKartlarDizisi;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Takes a triple that passes kof.IkisiAyniCinsMi and then looks for a same-suit pair
        /// inside it whose values do not sum to 11. The pairs are tried in the order (index1,
        /// index2), (index1, index3), (index2, index3).
        /// </summary>
        public int[] AraKart4(El4Multi ilkBilKartLst) // toplamı 11 olmayan iki aynı cins ve bir farklı cins (4.kontrol)
        {
            int[] secilenKartlarDizisi = new int[3];
            for (int index1 = 0; index1 < 17; index1++)
            {
                if (!ilkBilKartLst.OynandiMi(index1))
                {
                    for (int index2 = 0; index2 < 17; index2++)
                    {
                        if (!ilkBilKartLst.OynandiMi(index2))
                        {
                            for (int index3 = 0; index3 < 17; index3++)
                            {
                                if (!ilkBilKartLst.OynandiMi(index3))
                                {
                                    if (index1 != index2 && index1 != index3 && index2 != index3)
                                    {
                                        if (kof.IkisiAyniCinsMi(ilkBilKartLst.KartGetir(index1),
                                            ilkBilKartLst.KartGetir(index2), ilkBilKartLst.KartGetir(index3)))
                                        {
                                            // The inner if has no braces and is the whole body of
                                            // this if. Both conditions must hold before the block
                                            // below runs.
                                            if (kof.AyniCins(ilkBilKartLst.KartGetir(index1),
                                                ilkBilKartLst.KartGetir(index2)))
                                                if (kof.SayilarToplami11denFarkliMi(ilkBilKartLst.KartGetir(index1),
                                                    ilkBilKartLst.KartGetir(index2)))
                                                {
                                                    // Same chaining as AraKart3. Two slots come from
                                                    // EnBuyukDegerliKart and one from
                                                    // EnKucukDegerliKart, each later call taking the
                                                    // earlier slot values as arguments.
                                                    secilenKartlarDizisi[0] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                        index2, index3, index1);
                                                    secilenKartlarDizisi[1] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                        secilenKartlarDizisi[0], index3, index2);
                                                    secilenKartlarDizisi[2] = kof.EnKucukDegerliKart(ilkBilKartLst,
                                                        secilenKartlarDizisi[0], secilenKartlarDizisi[1], index3);

                                                    return secilenKartlarDizisi;
                                                }

                                            if (kof.AyniCins(ilkBilKartLst.KartGetir(index1),
                                                ilkBilKartLst.KartGetir(index3)))
                                                if (kof.SayilarToplami11denFarkliMi(ilkBilKartLst.KartGetir(index1),
                                                    ilkBilKartLst.KartGetir(index3)))
                                                {
                                                    secilenKartlarDizisi[0] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                        index2, index3, index1);
                                                    // For the (index1, index3) pair, slot 1 uses
                                                    // EnKucukDegerliKart. For the (index1, index2) pair
                                                    // that call is in slot 2, and for the (index2,
                                                    // index3) pair it is in slot 0.
                                                    secilenKartlarDizisi[1] = kof.EnKucukDegerliKart(ilkBilKartLst,
                                                        secilenKartlarDizisi[0], index3, index2);
                                                    secilenKartlarDizisi[2] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                        secilenKartlarDizisi[0], secilenKartlarDizisi[1], index3);

                                                    return secilenKartlarDizisi;
                                                }

                                            if (kof.AyniCins(ilkBilKartLst.KartGetir(index2),
                                                ilkBilKartLst.KartGetir(index3)))
                                                if (kof.SayilarToplami11denFarkliMi(ilkBilKartLst.KartGetir(index2),
                                                    ilkBilKartLst.KartGetir(index3)))
                                                {
                                                    secilenKartlarDizisi[0] = kof.EnKucukDegerliKart(ilkBilKartLst,
                                                        index2, index3, index1);
                                                    secilenKartlarDizisi[1] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                        secilenKartlarDizisi[0], index3, index2);
                                                    secilenKartlarDizisi[2] = kof.EnBuyukDegerliKart(ilkBilKartLst,
                                                        secilenKartlarDizisi[0], secilenKartlarDizisi[1], index3);

                                                    return secilenKartlarDizisi;
                                                }

                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Last-resort search that ignores suits and values.
        /// </summary>
        public int[] AraKart5(El4Multi ilkBilKartLst) // gerisi (5.kontrol)
        {
            int[] secilenKartlarDizisi = new int[3];
            for (int index1 = 0; index1 < 17; index1++)
            {
                if (!ilkBilKartLst.OynandiMi(index1))
                {
                    for (int index2 = 0; index2 < 17; index2++)
                    {
                        if (!ilkBilKartLst.OynandiMi(index2))
                        {
                            for (int index3 = 0; index3 < 17; index3++)
                            {
                                if (!ilkBilKartLst.OynandiMi(index3))
                                {
                                    // The first accepted triple is the lowest three unplayed
                                    // positions in ascending order. For example, with positions 0
                                    // and 2 played, index1 = 1, then index2 = 3, then index3 = 4,
                                    // giving [1, 3, 4].
                                    if (index1 != index2 && index1 != index3 && index2 != index3)
                                    {
                                        secilenKartlarDizisi[0] = index1;
                                        secilenKartlarDizisi[1] = index2;
                                        secilenKartlarDizisi[2] = index3;

                                        return secilenKartlarDizisi;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when fewer than three positions are unplayed.
            return null;
        }
    }

    /// <summary>
    /// Attached to an Image. Whenever the image's binding context changes, it clears that value.
    /// </summary>
    public class CustomBehavior : Behavior<Image>
    {
        /// <summary>
        /// Throws on a null image. Otherwise it subscribes before calling the base method.
        /// </summary>
        protected override void OnAttachedTo(Image bindable)
        {            
            if (bindable == null)
            {
                throw new InvalidOperationException("Resim Görüntülenemiyor Bellek Sorununuz Olabilir.");
            }
            bindable.BindingContextChanged += SetDinamikImage;
            base.OnAttachedTo(bindable);
        }

        /// <summary>
        /// Calls ClearValue on the image's own BindingContextProperty, which removes the binding
        /// context value the image received.
        /// </summary>
        void SetDinamikImage(object sender, EventArgs e)
        {
            ((Image)sender).ClearValue(BindingContextProperty);            
        }

        /// <summary>
        /// Unsubscribes the same handler so a detached behavior no longer reacts to the image.
        /// </summary>
        protected override void OnDetachingFrom(Image bindable)
        {
            bindable.BindingContextChanged -= SetDinamikImage;
            base.OnDetachingFrom(bindable);
        }
    }// Fotoğrafları dinamik değiştiren sınıf...

    /// <summary>
    /// A deck stored as a list whose last element is the top card. ElDagit, ElSiralama and
    /// TekTekKapaliKartDagit all take cards from that end and remove them, so every deal shrinks
    /// the deck.
    /// </summary>
    public class Deste4Multi
    {
        public List<Kart4Multi> kartlarArray;
        public List<Kart4Multi> kartlarSort;
        public El4Multi elSirala;
        public El4Multi elSort;
        /// <summary>
        /// The deck is built and then shuffled, so both copies made by KartlariOlustur are mixed
        /// together before any deal.
        /// </summary>
        public Deste4Multi()
        {
            KartlariOlustur();
            HelpFunctions.Shuffle<Kart4Multi>(kartlarArray);
        }
        /// <summary>
        /// Builds 54 cards and then doubles them to 108. The 54 are values 1–9 in each of kupa,
        /// maca, karo and sinek (36 cards), a 10 in siyah and in kirmizi (2 cards), and 20, 30, 40
        /// and 100 in each of the four suits (16 cards).
        /// </summary>
        public void KartlariOlustur() // destedeki kartları oluşturur
        {
            kartlarArray = new List<Kart4Multi>();
            string tip;
            Kart4Multi yeniKart;
            // Every loop index 0–3 maps to one of the four suit strings.
            for (int i = 0; i < 4; i++)
            {
                switch (i)
                {
                    case 0:
                        tip = "kupa";
                        break;
                    case 1:
                        tip = "maca";
                        break;
                    case 2:
                        tip = "karo";
                        break;
                    case 3:
                        tip = "sinek";
                        break;
                    default:
                        tip = "";
                        break;


                }

                for (int j = 1; j < 10; j++)
                {
                    yeniKart = new Kart4Multi(tip, j);
                    kartlarArray.Add(yeniKart);
                }
            }
            // The two value-10 cards are the only ones that IkisiAyniCins4Multi.JokerMi accepts.
            tip = "siyah";
            yeniKart = new Kart4Multi(tip, 10);
            kartlarArray.Add(yeniKart);
            tip = "kirmizi";
            yeniKart = new Kart4Multi(tip, 10);
            kartlarArray.Add(yeniKart);

            tip = "kupa";
            yeniKart = new Kart4Multi(tip, 20);
            kartlarArray.Add(yeniKart);
            tip = "maca";
            yeniKart = new Kart4Multi(tip, 20);
            kartlarArray.Add(yeniKart);
            tip = "karo";
            yeniKart = new Kart4Multi(tip, 20);
            kartlarArray.Add(yeniKart);
            tip = "sinek";
            yeniKart = new Kart4Multi(tip, 20);
            kartlarArray.Add(yeniKart);

            tip = "kupa";
            yeniKart = new Kart4Multi(tip, 30);
            kartlarArray.Add(yeniKart);
            tip = "maca";
            yeniKart = new Kart4Multi(tip, 30);
            kartlarArray.Add(yeniKart);
            tip = "karo";
            yeniKart = new Kart4Multi(tip, 30);
            kartlarArray.Add(yeniKart);
            tip = "sinek";
            yeniKart = new Kart4Multi(tip, 30);
            kartlarArray.Add(yeniKart);

            tip = "kupa";
            yeniKart = new Kart4Multi(tip, 40);
            kartlarArray.Add(yeniKart);
            tip = "maca";
            yeniKart = new Kart4Multi(tip, 40);
            kartlarArray.Add(yeniKart);
            tip = "karo";
            yeniKart = new Kart4Multi(tip, 40);
            kartlarArray.Add(yeniKart);
            tip = "sinek";
            yeniKart = new Kart4Multi(tip, 40);
            kartlarArray.Add(yeniKart);

            tip = "kupa";
            yeniKart = new Kart4Multi(tip, 100);
            kartlarArray.Add(yeniKart);
            tip = "maca";
            yeniKart = new Kart4Multi(tip, 100);
            kartlarArray.Add(yeniKart);
            tip = "karo";
            yeniKart = new Kart4Multi(tip, 100);
            kartlarArray.Add(yeniKart);
            tip = "sinek";
            yeniKart = new Kart4Multi(tip, 100);
            kartlarArray.Add(yeniKart);

            // AddRange on the list itself appends the same Kart4Multi references a second time, so
            // each card object appears twice in the deck rather than as a separate copy.
            kartlarArray.AddRange(kartlarArray); // iki deste kart
        }

        /// <summary>
        /// Throws if fewer than 17 cards remain. Four hands plus the 40-card pile use exactly 4 ×
        /// 17 + 40 = 108 cards.
        /// </summary>
        public El4Multi ElDagit() // 17 el dağıtma
        {
            // The top card (last in the list) becomes hand position 0 and the 17th card from the
            // top becomes position 16.
            El4Multi el = new El4Multi(kartlarArray[kartlarArray.Count - 1],
                kartlarArray[kartlarArray.Count - 2],
                kartlarArray[kartlarArray.Count - 3],
                kartlarArray[kartlarArray.Count - 4],
                kartlarArray[kartlarArray.Count - 5],
                kartlarArray[kartlarArray.Count - 6],
                kartlarArray[kartlarArray.Count - 7],
                kartlarArray[kartlarArray.Count - 8],
                kartlarArray[kartlarArray.Count - 9],
                kartlarArray[kartlarArray.Count - 10],
                kartlarArray[kartlarArray.Count - 11],
                kartlarArray[kartlarArray.Count - 12],
                kartlarArray[kartlarArray.Count - 13],
                kartlarArray[kartlarArray.Count - 14],
                kartlarArray[kartlarArray.Count - 15],
                kartlarArray[kartlarArray.Count - 16],
                kartlarArray[kartlarArray.Count - 17]);
            // The cards are removed only after the hand has been built from them. This drops
            // exactly the 17 that were read.
            for (int i = 0; i < 17; i++)
            {
                kartlarArray.RemoveAt(kartlarArray.Count - 1);
            } // el dağıtınca desteden kartları siler
            return el;
        }
        /// <summary>
        /// Moves exactly 40 cards and throws if fewer remain.
        /// </summary>
        public void TekTekKapaliKartDagit(KapaliKartlar4Multi kapaliKartlar) // kapalı kartlar destesini dağıtır
        {
            for (int i = 0; i < 40; i++)
            {
                // The deck's top card is added first. The card that ends up on top of the pile
                // (UstKart) is the 40th card taken, which was deeper in the deck.
                kapaliKartlar.KartEkle(kartlarArray[kartlarArray.Count - 1]);
                kartlarArray.RemoveAt(kartlarArray.Count - 1);
            }
        }
        /// <summary>
        /// Deals a hand with ElDagit and then groups it by suit in the order kupa, maca, karo,
        /// sinek, kirmizi, siyah. Each call overwrites elSirala, kartlarSort and elSort.
        /// </summary>
        public El4Multi ElSiralama() // dağıtılan kartları sırala
        {
            kartlarSort = new List<Kart4Multi>();
            elSirala = ElDagit();

            for (int i = 0; i < 17; i++)
            {
                // One pass per suit string keeps the dealt order within each group. Every card the
                // deck creates uses one of these six strings, so kartlarSort always ends up with
                // 17 cards.
                if (elSirala.kartlar[i].GetTip().Equals("kupa"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            for (int i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("maca"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            for (int i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("karo"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            for (int i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("sinek"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            for (int i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("kirmizi"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            for (int i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("siyah"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            // The hand is filled from the end of kartlarSort. The final hand therefore runs siyah,
            // kirmizi, sinek, karo, maca, kupa, with the order inside each group reversed.
            elSort = new El4Multi(kartlarSort[kartlarSort.Count - 1],
                kartlarSort[kartlarSort.Count - 2],
                kartlarSort[kartlarSort.Count - 3],
                kartlarSort[kartlarSort.Count - 4],
                kartlarSort[kartlarSort.Count - 5],
                kartlarSort[kartlarSort.Count - 6],
                kartlarSort[kartlarSort.Count - 7],
                kartlarSort[kartlarSort.Count - 8],
                kartlarSort[kartlarSort.Count - 9],
                kartlarSort[kartlarSort.Count - 10],
                kartlarSort[kartlarSort.Count - 11],
                kartlarSort[kartlarSort.Count - 12],
                kartlarSort[kartlarSort.Count - 13],
                kartlarSort[kartlarSort.Count - 14],
                kartlarSort[kartlarSort.Count - 15],
                kartlarSort[kartlarSort.Count - 16],
                kartlarSort[kartlarSort.Count - 17]);

            return elSort;

        }
    }

    /// <summary>
    /// A fixed 17-card hand. Cards are addressed by position 0–16, and any other index throws.
    /// </summary>
    public class El4Multi
    {
        public Kart4Multi[] kartlar = new Kart4Multi[17];
        /// <summary>
        /// Parallel to kartlar: true means the card at that position has been played. The AraKart
        /// searches skip those positions.
        /// </summary>
        public bool[] oynandiMi = new bool[17];
        public El4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3, Kart4Multi kart4, Kart4Multi kart5,
            Kart4Multi kart6, Kart4Multi kart7, Kart4Multi kart8, Kart4Multi kart9, Kart4Multi kart10,
            Kart4Multi kart11,
            Kart4Multi kart12, Kart4Multi kart13, Kart4Multi kart14, Kart4Multi kart15, Kart4Multi kart16,
            Kart4Multi kart17)
        {
            kartlar[0] = kart1;
            kartlar[1] = kart2;
            kartlar[2] = kart3;
            kartlar[3] = kart4;
            kartlar[4] = kart5;
            kartlar[5] = kart6;
            kartlar[6] = kart7;
            kartlar[7] = kart8;
            kartlar[8] = kart9;
            kartlar[9] = kart10;
            kartlar[10] = kart11;
            kartlar[11] = kart12;
            kartlar[12] = kart13;
            kartlar[13] = kart14;
            kartlar[14] = kart15;
            kartlar[15] = kart16;
            kartlar[16] = kart17;
            // Every position starts unplayed. The new bool array is already all false, so this
            // loop only makes the starting state explicit.
            for (int i = 0; i < 17; i++)
            {
                oynandiMi[i] = false;
            }
        }
        public Kart4Multi KartGetir(int pozisyon)
        {
            return kartlar[pozisyon];
        }
        public bool OynandiMi(int pozisyon)
        {
            return oynandiMi[pozisyon];
        }
        /// <summary>
        /// Marks a position as played. It does not remove the card, and KartGetir still returns it.
        /// </summary>
        public void Oynandi(int pozisyon)
        {
            oynandiMi[pozisyon] = true;
        }
        /// <summary>
        /// Puts a new card into a position and makes it playable again, so the searches can pick
        /// that position once more.
        /// </summary>
        public void YerineKagitGeldi(int pozisyon, Kart4Multi yerineKart)
        {
            kartlar[pozisyon] = yerineKart;
            oynandiMi[pozisyon] = false;
        }
    }

    /// <summary>
    /// Holds one Random instance shared by every Shuffle call.
    /// </summary>
    public static class HelpFunctions
    {
        public static Random rng = new Random();

        /// <summary>
        /// In-place Fisher–Yates shuffle. Walking from the end, each position is swapped with a
        /// random position at or before it. For a 3-item list: kalan = 2 picks from 0–2 and swaps
        /// into index 2, then kalan = 1 picks from 0–1 and swaps into index 1. Lists of 0 or 1
        /// items are left unchanged.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list) // listeyi karıştırır
        {
            int kalan = list.Count;
            while (kalan > 1)
            {
                kalan--;
                // Next(kalan + 1) returns 0..kalan inclusive, so a card can stay where it is.
                int secilen = rng.Next(kalan + 1);
                T gecici = list[secilen];
                list[secilen] = list[kalan];
                list[kalan] = gecici;
            }
        }
    }

    /// <summary>
    /// Scores three cards of which two share a suit. The score depends on which card is the odd
    /// one, joker (value 10) cards, and whether the pair's values sum to 11.
    /// </summary>
    public class IkisiAyniCins4Multi : ITipPuan4Multi
    {
        public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            int deger = 0;

            // Returns 1, 2 or 3 for the card whose suit differs. It returns 0 when all three suits
            // differ, and then none of the branches below run and the score is 0.
            int farkliHangisi = HangisiFarkliCins(kart1, kart2, kart3);

            if (farkliHangisi == 1)
            {
                // Case where kart1 is the odd card and is itself a joker. If either pair card is
                // also a joker, the score is 120.
                if (JokerMi(kart1))
                {
                    if (JokerMi(kart2) && JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else if (JokerMi(kart2) && !JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else if (!JokerMi(kart2) && JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else
                    {
                        if (SayilarToplami11Mi(kart2, kart3))
                        {
                            // Joker plus a pair summing to 11 scores 10 above the plain product
                            // rule. For example, 5 and 6 give 10 + 5 × 6 × 10 = 310.
                            deger = 10 + kart2.GetDeger() * kart3.GetDeger() * 10;
                        }
                        else
                        {
                            // Joker plus a pair not summing to 11 scores 110 plus the pair's
                            // higher value. For example, 3 and 9 give 119.
                            deger = 110 + BuyukOlanDeger(kart2, kart3);
                        }
                    }
                }
                else
                {
                    // kart1 is odd and not a joker. Two joker pair cards score 120. A pair summing
                    // to 11 scores its product × 10, so 2 and 9 give 180.
                    if (JokerMi(kart2) && JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else if (SayilarToplami11Mi(kart2, kart3))
                    {
                        deger = kart2.GetDeger() * kart3.GetDeger() * 10;
                    }
                    else
                    {
                        // Otherwise the score is the larger of the odd card's value and the pair's
                        // sum. For example, 40 against 3 + 5 gives 40. When they are equal, the
                        // sum is used, which is the same number.
                        if (kart1.GetDeger() > (kart2.GetDeger() + kart3.GetDeger()))
                        {
                            deger = kart1.GetDeger();
                        }
                        else
                        {
                            deger = kart2.GetDeger() + kart3.GetDeger();
                        }
                    }
                }
            }//---------------------------------kart1 farklı

            // Mirrors the kart1 case with kart2 as the odd card and kart1 and kart3 as the pair.
            if (farkliHangisi == 2)
            {
                if (JokerMi(kart2))
                {
                    if (JokerMi(kart1) && JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else if (JokerMi(kart1) && !JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else if (!JokerMi(kart1) && JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else
                    {
                        if (SayilarToplami11Mi(kart1, kart3))
                        {
                            deger = 10 + kart1.GetDeger() * kart3.GetDeger() * 10;
                        }
                        else
                        {
                            deger = 110 + BuyukOlanDeger(kart1, kart3);
                        }
                    }
                }
                else
                {
                    if (JokerMi(kart1) && JokerMi(kart3))
                    {
                        deger = 120;
                    }
                    else if (SayilarToplami11Mi(kart1, kart3))
                    {
                        deger = kart1.GetDeger() * kart3.GetDeger() * 10;
                    }
                    else
                    {
                        if (kart2.GetDeger() > (kart1.GetDeger() + kart3.GetDeger()))
                        {
                            deger = kart2.GetDeger();
                        }
                        else
                        {
                            deger = kart1.GetDeger() + kart3.GetDeger();
                        }
                    }
                }
            }//------------------------------kart2 farklı

            // Mirrors the earlier cases with kart3 as the odd card, except that one joker in the
            // pair alongside the odd joker scores 110 plus the other pair card's value, not 120.
            if (farkliHangisi == 3)
            {
                if (JokerMi(kart3))
                {
                    if (JokerMi(kart1) && JokerMi(kart2))
                    {
                        deger = 120;
                    }
                    else if (JokerMi(kart1) && !JokerMi(kart2))
                    {
                        deger = 110 + kart2.GetDeger();
                    }
                    else if (!JokerMi(kart1) && JokerMi(kart2))
                    {
                        deger = 110 + kart1.GetDeger();
                    }
                    else
                    {
                        if (SayilarToplami11Mi(kart1, kart2))
                        {
                            deger = kart1.GetDeger() * kart2.GetDeger() * 10 + 10;
                        }
                        else
                        {
                            deger = 110 + BuyukOlanDeger(kart1, kart2);
                        }
                    }
                }
                else
                {
                    if (JokerMi(kart1) && JokerMi(kart2))
                    {
                        deger = 120;
                    }
                    else if (SayilarToplami11Mi(kart1, kart2))
                    {
                        deger = kart1.GetDeger() * kart2.GetDeger() * 10;
                    }
                    else
                    {
                        if (kart3.GetDeger() > (kart1.GetDeger() + kart2.GetDeger()))
                        {
                            deger = kart3.GetDeger();
                        }
                        else
                        {
                            deger = kart1.GetDeger() + kart2.GetDeger();
                        }
                    }
                }
            }//---------------------------kart3 farklı

            return deger;
        }
        public bool SayilarToplami11Mi(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (kart1.GetDeger() + kart2.GetDeger() == 11)
            {
                return true;
            }
            return false;
        }
        public bool SayilarToplami11denFarkliMi(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (!(kart1.GetDeger() + kart2.GetDeger() == 11))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Each later matching check overwrites the earlier one. When all three suits are equal,
        /// the last check wins and the result is 1. For example, kupa, kupa, maca matches only the
        /// first check and gives 3.
        /// </summary>
        public int HangisiFarkliCins(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            int farkliKartNo = 0;

            if (kart1.GetTip().Equals(kart2.GetTip()))
            {
                farkliKartNo = 3;
            }

            if (kart1.GetTip().Equals(kart3.GetTip()))
            {
                farkliKartNo = 2;
            }

            if (kart2.GetTip().Equals(kart3.GetTip()))
            {
                farkliKartNo = 1;
            }

            return farkliKartNo;
        }
        /// <summary>
        /// A card counts as a joker by value alone. Any value-10 card qualifies whatever its suit.
        /// </summary>
        public bool JokerMi(Kart4Multi kart)
        {
            if (kart.GetDeger() == 10)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the higher of the two values. On a tie both are equal, so kart1's value is
        /// returned.
        /// </summary>
        public int BuyukOlanDeger(Kart4Multi kart1, Kart4Multi kart2)
        {
            int deger = 0;

            if (kart1.GetDeger() > kart2.GetDeger())
            {
                deger = kart1.GetDeger();
            }
            else if (kart1.GetDeger() < kart2.GetDeger())
            {
                deger = kart2.GetDeger();
            }
            else
            {
                deger = kart1.GetDeger();
            }

            return deger;
        }
        /// <summary>
        /// Returns the largest of the three values. For example, values 4, 7, 2: kart1 is not
        /// greater than kart2, kart3 is not greater than kart2 so kart2 is chosen, and kart1 &gt;
        /// kart3 keeps kart2, giving 7.
        /// </summary>
        public int BuyukOlanDeger(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            Kart4Multi kart;
            if (kart1.GetDeger() > kart2.GetDeger())
            {
                if (kart2.GetDeger() > kart3.GetDeger())
                {
                    kart = kart1;
                }
                else
                {
                    if (kart3.GetDeger() > kart1.GetDeger())
                    {
                        kart = kart3;
                    }
                    else
                    {
                        kart = kart1;
                    }
                }
            }
            else
            {
                if (kart3.GetDeger() > kart2.GetDeger())
                {
                    kart = kart3;
                }
                else
                {
                    kart = kart2;
                }

                // Here kart1 ≤ kart2 and kart1 > kart3, so kart2 is the largest. This reassignment
                // keeps the result correct whatever the previous comparison chose.
                if (kart1.GetDeger() > kart3.GetDeger())
                {
                    kart = kart2;
                }
            }

            return kart.GetDeger();

        }
        /// <summary>
        /// True only for value 100. The two-card overload below needs both cards to have value 100.
        /// </summary>
        public bool Baron10Mu(Kart4Multi kart)
        {
            if (kart.GetDeger() == 100)
            {
                return true;
            }
            return false;
        }
        public bool Baron10Mu(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (kart1.GetDeger() == 100 && kart2.GetDeger() == 100)
            {
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// A face-down pile used as a stack: the last list element is the top card.
    /// </summary>
    public class KapaliKartlar4Multi
    {
        public List<Kart4Multi> kapaliKartlar;
        public KapaliKartlar4Multi()
        {
            kapaliKartlar = new List<Kart4Multi>();
        }
        public void KartEkle(Kart4Multi kapaliKart)
        {
            kapaliKartlar.Add(kapaliKart);
        }
        /// <summary>
        /// Removes the top card. On an empty pile RemoveAt(-1) throws, so check CountOfKapaliKart
        /// or UstKart first.
        /// </summary>
        public void KartGitti()
        {
            kapaliKartlar.RemoveAt(kapaliKartlar.Count - 1);
        }
        /// <summary>
        /// Returns null instead of throwing when the pile is empty.
        /// </summary>
        public Kart4Multi UstKart()
        {
            if (kapaliKartlar == null || kapaliKartlar.Count == 0)
            {
                return null;
            }

            return kapaliKartlar[kapaliKartlar.Count - 1];
        }
        public int CountOfKapaliKart()
        {
            return kapaliKartlar.Count;
        }
    }

    /// <summary>
    /// Scores three cards of the same suit, trying sum-11 patterns before falling back to a plain
    /// sum.
    /// </summary>
    public class UcuAyniCins4Multi : ITipPuan4Multi
    {
        public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            // If all three values sum to 11, the score is the three-card product × 10. For
            // example, 2, 4, 5 give 400.
            if (ToplamUcDeger11Mu(kart1, kart2, kart3))
            {
                return kart1.GetDeger() * kart2.GetDeger() * kart3.GetDeger() * 10;
            }
            else if (ToplamIkiDeger11Mu(kart1, kart2))
            {
                // Otherwise the first pair summing to 11, checked as (1,2), then (1,3), then
                // (2,3), scores its product × 10 plus the third card's value. For example, 3, 8, 5
                // give 240 + 5 = 245.
                return kart1.GetDeger() * kart2.GetDeger() * 10 + kart3.GetDeger();
            }
            else if (ToplamIkiDeger11Mu(kart1, kart3))
            {
                return kart1.GetDeger() * kart3.GetDeger() * 10 + kart2.GetDeger();
            }
            else if (ToplamIkiDeger11Mu(kart2, kart3))
            {
                return kart2.GetDeger() * kart3.GetDeger() * 10 + kart1.GetDeger();
            }
            else
            {
                // No sum-11 pattern, so the score is the plain total. For example, 20, 30, 4 give
                // 54.
                return kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
            }
        }

        IkisiAyniCins4Multi ikisi = new IkisiAyniCins4Multi();
        public bool ToplamIkiDeger11Mu(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (kart1.GetDeger() + kart2.GetDeger() == 11)
            {
                return true;
            }
            return false;
        }
        public bool ToplamUcDeger11Mu(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger() == 11)
            {
                return true;
            }
            return false;

        }

    }// aynı cinsten 3 tane kart geldiğindeki puan

    /// <summary>
    /// Scores three cards of different suits using the joker (value 10) and 100-value checks from
    /// IkisiAyniCins4Multi.
    /// </summary>
    public class HepsiFarkliCins4Multi : ITipPuan4Multi
    {
        public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            IkisiAyniCins4Multi ikisi = new IkisiAyniCins4Multi();
            int deger;

            if (JokerVarmi(kart1, kart2, kart3))
            {
                // && binds tighter than ||, so this holds when any two of the three cards are
                // jokers.
                if (ikisi.JokerMi(kart1) && ikisi.JokerMi(kart2) || ikisi.JokerMi(kart2) && ikisi.JokerMi(kart3) ||
                   ikisi.JokerMi(kart1) && ikisi.JokerMi(kart3))
                {
                    // Two or more jokers score 210 if any card has value 100, and 120 otherwise.
                    if (ikisi.Baron10Mu(kart1) || ikisi.Baron10Mu(kart2) || ikisi.Baron10Mu(kart3))
                    {
                        deger = 210;
                    }
                    else
                    {
                        deger = 120;
                    }
                }
                else
                {
                    // Exactly one joker scores 110 whether or not a 100-value card is present.
                    if (ikisi.Baron10Mu(kart1) || ikisi.Baron10Mu(kart2) || ikisi.Baron10Mu(kart3))
                    {
                        deger = 110;
                    }
                    else
                    {
                        deger = 110;
                    }
                }
                return deger;
            }
            else
            {
                // With no joker, a 100-value card fixes the score at 100. Otherwise the highest
                // value counts, so 3, 40, 9 give 40.
                if (ikisi.Baron10Mu(kart1) || ikisi.Baron10Mu(kart2) || ikisi.Baron10Mu(kart3))
                {
                    deger = 100;
                }
                else
                {
                    deger = ikisi.BuyukOlanDeger(kart1, kart2, kart3);
                }
                return deger;
            }
        }
        public bool JokerVarmi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (kart1.GetDeger() == 10 || kart2.GetDeger() == 10 || kart3.GetDeger() == 10)
            {
                return true;
            }
            return false;
        }
    } // hepsi farklı cinsten kart geldiği zaman puan fonksiyonu


    /// <summary>
    /// Holds one ITipPuan4Multi and forwards scoring to it. The caller chooses the suit-pattern
    /// class, so the same call site can score any of the three patterns.
    /// </summary>
    class Puan4Multi
    {
        public ITipPuan4Multi tipPuan;

        public Puan4Multi(ITipPuan4Multi tipPuan)
        {
            this.tipPuan = tipPuan;
        }

        /// <summary>
        /// Calls the stored strategy directly. A Puan4Multi built with null throws here.
        /// </summary>
        public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            return tipPuan.KtPuan4Multi(kart1, kart2, kart3);
        }
    }


    /// <summary>
    /// Does the same as CustomBehavior, but for ImageButton.
    /// </summary>
    internal class ImgBtnBehaviors : Behavior<ImageButton> // Butonları dinamik resim değiştirtiren sınıf..
    {
        protected override void OnAttachedTo(ImageButton bindable)
        {
            if (bindable == null)
            {
                throw new InvalidOperationException("Resim Görüntülenemiyor Bellek Sorununuz Olabilir.");
            }
            bindable.BindingContextChanged += SetDinamikImage;
            base.OnAttachedTo(bindable);
        }

        private void SetDinamikImage(object sender, EventArgs e)
        {
            ((ImageButton)sender).ClearValue(BindingContextProperty);
        }

        /// <summary>
        /// Removes the handler added in OnAttachedTo.
        /// </summary>
        protected override void OnDetachingFrom(ImageButton bindable)
        {
            bindable.BindingContextChanged -= SetDinamikImage;
            base.OnDetachingFrom(bindable);
        }
    }
}
