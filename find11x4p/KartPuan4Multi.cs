/*
 * Scores a set of three cards: ToplamPuan sorts them by how many share a tip, hands them to a
 * Puan4Multi built around the matching case object, and returns its KtPuan4Multi result.
 */
namespace find11x4p
{
	public class KartPuan4Multi
    {
		public Kart4Multi kart1;
		public Kart4Multi kart2;
		public Kart4Multi kart3;
		public KartOzelFonsiyonlar4Multi kof = new KartOzelFonsiyonlar4Multi();
		
		public KartPuan4Multi(Kart4Multi kartOrta1, Kart4Multi kartOrta2, Kart4Multi kartOrta3)
        {
			kart1 = kartOrta1;
			kart2 = kartOrta2;
			kart3 = kartOrta3;
			

		}
        public int ToplamPuan()
        {
			Puan4Multi puan;
			if (kof.UcuAyniCinsMI(kart1, kart2, kart3))
			{
				puan = new Puan4Multi(new UcuAyniCins4Multi());
			}
			else if (kof.IkisiAyniCinsMi(kart1, kart2, kart3))
			{
				puan = new Puan4Multi(new IkisiAyniCins4Multi());
			}
			else
			{
				// Reached only when all three tips differ, since the exactly-two case is caught
				// above.
				puan = new Puan4Multi(new HepsiFarkliCins4Multi());
			}
			return puan.KtPuan4Multi(kart1, kart2, kart3);
        }


    }
}
