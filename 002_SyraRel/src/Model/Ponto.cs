/*
 * Holds one Ponto record with int codes, a DATAHORA timestamp and a separate int TIMEZONE.
 * LATITUDE, LONGITUDE and the MOCK coordinates are kept as strings, not numbers, and FOTO is a
 * string too. CID, LAC, MCC and MNC are non-nullable ints that read as zero when unset.
 */
using System;

namespace SyraRel.Model
{
    internal class Ponto
    {
        public int CODIEMPR { get; set; }
        public int TIPOCOLA { get; set; }
        public int CODIMATR { get; set; }
        public DateTime DATAHORA { get; set; }
        public int TIMEZONE { get; set; }
        public string LATITUDE { get; set; }
        public string LONGITUDE { get; set; }
        public string FOTO { get; set; }
        public string MACADDRESS { get; set; }
        public string LOCALIZACAO { get; set; }
        public string VERSAOSISTEMA { get; set; }
        public string MOCKLOCATION { get; set; }
        public string MOCKLATITUDE { get; set; }
        public string MOCKLONGITUDE { get; set; }
        public int CID { get; set; }
        public int LAC { get; set; }
        public int MCC { get; set; }
        public int MNC { get; set; }
    }
}
