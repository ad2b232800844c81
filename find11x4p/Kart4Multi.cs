/*
 * Represents a card as a tip string and an integer deger, and maps that pair to a name string;
 * other classes read it through GetTip and GetDeger.
 */
using Xamarin.Forms;

namespace find11x4p
{
	public class Kart4Multi
    {
		public string tip;
		public int deger;
		public Kart4Multi(string tip, int deger)
        {
			this.tip = tip;
			this.deger = deger;
        }
		public string ToStr()
        {
			// Values 1 to 9 give tip, underscore and digit, so tip "a" with deger 7 yields "a_7";
			// the other listed values have fixed names, and any unlisted value returns null.
			switch (deger)
			{
				case 0:
					return "barLogo";
				case 1:
					return tip + "_" + deger.ToString();
				case 2:
					return tip + "_" + deger.ToString();
				case 3:
					return tip + "_" + deger.ToString();
				case 4:
					return tip + "_" + deger.ToString();
				case 5:
					return tip + "_" + deger.ToString();
				case 6:
					return tip + "_" + deger.ToString();
				case 7:
					return tip + "_" + deger.ToString();
				case 8:
					return tip + "_" + deger.ToString();
				case 9:
					return tip + "_" + deger.ToString();
				case 10:
					return tip + "_joker";
				case 20:
					return tip + "_vale";
				case 30:
					return tip + "_kiz";
				case 40:
					return tip + "_papaz";
				case 100:
					return tip + "_baron10";
				default:
					break;
			}
			return null;
        }
		public int GetDeger() => deger;
		public string GetTip() => tip;
		/// <summary>
		/// Resets the card passed in, not this instance, to deger 0 and tip "bos".
		/// </summary>
		public void BosKart(Kart4Multi bosKart)
        {
			bosKart.deger = 0;
			bosKart.tip = "bos";
		}
	}
}
