using SQLite;

namespace find11x4p
{
    /// <summary>
    /// One row per finished game, which SQLite-net stores as its own table.
    /// </summary>
    public partial class LiderlikTable4Multi
    {
        /// <summary>
        /// SQLite assigns this key on insert, so zero means the row is not saved yet; SaveItemAsync
        /// relies on that.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Bar4MultiPuanID { get; set; }

        public int SizPuan { get; set; }//puan int olarak sizin puan olarak kayıtlı

        public int PunUstaPuan { get; set; }//puan int olarak punusta puan olarak kayıtlı

        public int DegMatik { get; set; }//puan int olarak Değişmatik puan olarak kayıtlı

        public int SomakPuan { get; set; }//puan int olarak somak puan olarak kayıtlı

        public int ArcPuani { get; set; }

        public int Bar4MultiToplamPuanGun { get; set; }//puan int olarak GenelToplam 

        public string PuanlamaTarihi { get; set; }//tarih nvarchar(50) olarak kayıtlı

        public int Bar4MultiToplamPuanAy { get; set; }//puan int olarak GenelToplam 

        public int Bar4MultiToplamPuanYil { get; set; }//puan int olarak GenelToplam 

        public int Bar4MultiToplamPuanKapali { get; set; }//puan int olarak GenelToplam 

        /// <summary>
        /// A two-letter code for the scoring mode that produced this row.
        /// </summary>
        public string PuanlamaHarfi { get; set; }//puan char(2) olarak NA(Normal),DE(Değişmatik),PU(PunUsta),SO(Somak) ve AR olarak kayıtlı

        public int UyeAdi { get; set; }//UyeID olarak kayıtlı 

        public int TahlilHamlesi { get; set; }//int olarak kayıtlı 

        public int PartiSuresi { get; set; }//int olarak kayıtlı  
    }
}
