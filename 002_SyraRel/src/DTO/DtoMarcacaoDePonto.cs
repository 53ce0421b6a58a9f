/*
 * Holds one clock-in mark as plain properties with no behavior. It carries the user and company
 * Guids, employee identifiers (registration, PIS, CPF), date and time in raw and processed forms,
 * coordinates and the device. It also has status flags, and the collector fields CodiCole,
 * CodiPlan and NumeEndeCole, which match those read by DispositivoDAO.
 */
using System;
using System.Drawing.Imaging;

namespace SyraRel.DTO
{
    class DtoMarcacaoDePonto
    {
        public Guid Id { get; set; }
        public Guid IdEmpr { get; set; }
        public Guid? IdMobileUsuario { get; set; }
        public string NSR { get; set; }
        public string Matricula { get; set; }
        public string InformPis { get; set; }
        public string InformCpf { get; set; }
        /// <summary>
        /// The mark's time appears both in the nullable DateTime properties and in the Hora string.
        /// Nothing here keeps them consistent.
        /// </summary>
        public DateTime? Data { get; set; }
        public DateTime? DataProcess { get; set; }
        public DateTime? DataHora { get; set; }
        public DateTime? DataHoraprocess { get; set; }
        public string Hora { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string IdDispositivo { get; set; }
        public string Mensagem { get; set; }
        /// <summary>
        /// Every bool flag defaults to false when the object is created, so an unset flag cannot be
        /// told apart from an explicit false.
        /// </summary>
        public bool Processado { get; set; }
        public bool mobile { get; set; }
        public bool digital { get; set; }
        public string uuid { get; set; }
        public string pathFoto { get; set; }
        public bool registroOffline { get; set; }
        public bool sync { get; set; }
        public int? CodiCole { get; set; }
        public int? CodiPlan { get; set; }
        public string NumeEndeCole { get; set; }
    }
}
