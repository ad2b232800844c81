/*
 * Answers questions about two or three cards: whether their deger values add up to 11, how their
 * tip strings match, whether any has deger 10, and which value is highest. It also finds which
 * card in an El4Multi beats or undercuts a reference card. No method assigns to a card, and the
 * class holds no fields, so calls need no particular order. Tip comparisons call Equals on GetTip,
 * so each card's tip must be non-null.
 */
using System;

namespace find11x4p
{
     public class KartOzelFonsiyonlar4Multi
    {
        /// <summary>
        /// Exact negation of the two-card SayilarToplami11Mi, so it is true for any pair whose
        /// deger sum is not 11; for example, 4 and 8 give 12 and return true.
        /// </summary>
        public bool SayilarToplami11denFarkliMi(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (kart1.GetDeger() + kart2.GetDeger() != 11)
            {
                return true;
            }
            return false;
        }
        public bool SayilarToplami11Mi(Kart4Multi kart1, Kart4Multi kart2)
        {        
            if (kart1.GetDeger() + kart2.GetDeger() == 11)
            {
                return true;
            }
            return false;        
        }
         /// <summary>
         /// The three-card overload adds all three values, so 2, 4 and 5 give 11 and return true.
         /// </summary>
         public bool SayilarToplami11Mi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger() == 11)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Scans slots 0 to 16 and returns the first unplayed card, other than index1 and index2,
        /// that shares index1's suit and beats index3's value; it is the first such card, not the
        /// largest, and index3 comes back when none qualifies.
        /// </summary>
        public int EnBuyukDegerliKart(El4Multi enBilKartLst, int index1, int index2, int index3)
        {
            // Starts from index3's value, so only a strictly higher card can replace it.
            int maxDeger = enBilKartLst.KartGetir(index3).GetDeger();

            // Slots are scanned from 0 upward. With index3 worth 5 and eligible cards at slots 2
            // and 6 worth 7 and 9, slot 2 comes back even though 9 is higher.
            for (int i = 0; i < 17; i++)
            {
                if (enBilKartLst.OynandiMi(i) == false)
                {
                    if (i != index1 && i != index2)
                    {
                        // The suit test compares against index1's tip, not index3's, so index3
                        // itself may have a different tip.
                        if (enBilKartLst.KartGetir(i).GetTip().Equals(enBilKartLst.KartGetir(index1).GetTip()))
                        {
                            if (maxDeger<enBilKartLst.KartGetir(i).GetDeger())
                            {
                                return i;
                            }
                        }

                    }
                }   
            }
            // Also reached when every candidate only equals index3's value, since the test above
            // is strictly greater.
            return index3;
        }

         /// <summary>
         /// Like EnBuyukDegerliKart but returns the first unplayed card, other than index1 and
         /// index2, whose value is below index3's, with no suit check.
         /// </summary>
         public int EnKucukDegerliKart(El4Multi enBilKartLst, int index1, int index2, int index3)
        {
            // Starting from index3's value means only a strictly lower card qualifies; with index3
            // worth 6, the first eligible card worth 5 or less is returned.
            int minDeger = enBilKartLst.KartGetir(index3).GetDeger();

            // Index3's own slot is not excluded by index here; the object check below skips it,
            // and it could not pass the strict comparison anyway.
            for (int i = 0; i < 17; i++)
            {
                if (enBilKartLst.OynandiMi(i) == false)
                {
                    if (i != index1 && i != index2)
                    {
                        // Equals is reference equality here since Kart4Multi does not override it,
                        // so only the very same object as index3 is skipped.
                        if (!enBilKartLst.KartGetir(i).Equals(enBilKartLst.KartGetir(index3)))
                        {
                            if (minDeger>enBilKartLst.KartGetir(i).GetDeger())
                            {
                                return i;
                            }
                        }

                    }
                }   
            }
            return index3;
        }

        public bool UcuAyniCinsMI(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (kart1.GetTip().Equals(kart2.GetTip())
                && kart2.GetTip().Equals(kart3.GetTip()))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when exactly two of the three share a tip, because the all-same case is ruled
        /// out first; tips a, a, b give true and a, a, a give false.
        /// </summary>
        public bool IkisiAyniCinsMi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (UcuAyniCinsMI(kart1,kart2,kart3)==false)
            {
                if ((kart1.GetTip().Equals(kart2.GetTip()) || kart1.GetTip().Equals(kart3.GetTip())) || kart2.GetTip().Equals(kart3.GetTip()))
                {
                    return true;
                }
            }
            return false;
        }

        public bool JokerMi(Kart4Multi kart)
        {
            if (kart.GetDeger()==10)
            {
                return true;
            }
            return false;
        }

        public bool BuyukOlanDegerIlkSe(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (kart1.GetDeger()>kart2.GetDeger())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the highest deger of the three, not a card. For 3, 7, 5 the else branch keeps
        /// kart2 because 5 is not above 7, the final check (3 &gt; 5) fails, and 7 is returned.
        /// </summary>
        public int BuyukOlanDeger(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
           
            Kart4Multi enBuyuk ;
            if (kart1.GetDeger() > kart2.GetDeger())
            {
                if(kart2.GetDeger() > kart3.GetDeger())
                {
                    enBuyuk = kart1;
                }
                else
                {
                    if(kart3.GetDeger() > kart1.GetDeger())
                    {
                        enBuyuk = kart3;
                    }
                    else
                    {
                        enBuyuk = kart1;
                    }
                    
                }
            }
            else
            {
                if(kart3.GetDeger() > kart2.GetDeger())
                {
                    enBuyuk = kart3;
                }
                else
                {
                    enBuyuk = kart2;
                }
                // This override runs only when kart1 ≤ kart2 and kart1 > kart3, so kart2 is then
                // the largest.
                if (kart1.GetDeger() > kart3.GetDeger())
                {
                    enBuyuk = kart2;
                }
               
            }

            return enBuyuk.GetDeger();
        }
            public bool JokerVarmi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (kart1.GetDeger() == 10 || kart2.GetDeger() == 10 || kart3.GetDeger() == 10)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the odd card out when exactly two tips match, so a, b, a gives kart2; when all
        /// three match or all differ, every branch fails and null is returned.
        /// </summary>
        public Kart4Multi FarkliCinsOlan(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            if (kart1.GetTip().Equals(kart2.GetTip()))
            {
                if (!kart1.GetTip().Equals(kart3.GetTip()))
                {
                    
                    return kart3;
                }
            }
            if (kart1.GetTip().Equals(kart3.GetTip()))
            {
                if (!kart1.GetTip().Equals(kart2.GetTip()))
                {
                    
                    return kart2;
                }
            }
                if (kart2.GetTip().Equals(kart3.GetTip()))
            {
                if (!kart1.GetTip().Equals(kart3.GetTip()))
                {
                    
                    return kart1;
                }
            }
            return null;
        }

        public bool AyniCins(Kart4Multi kart1, Kart4Multi kart2)
        {
            if (kart1.GetTip().Equals(kart2.GetTip()))
            {
                return true;
            }
            return false;
        }
        }
}
