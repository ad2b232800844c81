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

        public int SizPuan { get; set; }//puan int olarak sizin puan olarak kayýtlý

        public int PunUstaPuan { get; set; }//puan int olarak punusta puan olarak kayýtlý

        public int DegMatik { get; set; }//puan int olarak Deðiþmatik puan olarak kayýtlý

        public int SomakPuan { get; set; }//puan int olarak somak puan olarak kayýtlý

        public int ArcPuani { get; set; }

        public int Bar4MultiToplamPuanGun { get; set; }//puan int olarak GenelToplam 

        public string PuanlamaTarihi { get; set; }//tarih nvarchar(50) olarak kayýtlý

        public int Bar4MultiToplamPuanAy { get; set; }//puan int olarak GenelToplam 

        public int Bar4MultiToplamPuanYil { get; set; }//puan int olarak GenelToplam 

        public int Bar4MultiToplamPuanKapali { get; set; }//puan int olarak GenelToplam 

        /// <summary>
        /// A two-letter code for the scoring mode that produced this row.
        /// </summary>
        public string PuanlamaHarfi { get; set; }//puan char(2) olarak NA(Normal),DE(Deðiþmatik),PU(PunUsta),SO(Somak) ve AR olarak kayýtlý

        public int UyeAdi { get; set; }//UyeID olarak kayýtlý 

        public int TahlilHamlesi { get; set; }//int olarak kayýtlý 

        public int PartiSuresi { get; set; }//int olarak kayýtlý  
    }
}
