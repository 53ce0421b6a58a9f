/*
 * Holds a user's account, employee and company data as plain properties, with no logic.
 */
using System;

namespace SyraRel.DTO
{
    class DtoUsuario
    {
        public Guid id { get; set; }
        public Guid idEmpresa { get; set; }
        public string email { get; set; }
        public string senha { get; set; }
        public string nome { get; set; }
        public string cpf { get; set; }
        public string pis { get; set; }
        /// <summary>
        /// dataAdmi is a non-nullable DateTime, so an unassigned value reads as DateTime.MinValue.
        /// </summary>
        public DateTime dataAdmi { get; set; }
        public string matricula { get; set; }
        public string telefone { get; set; }
        public bool autorizado { get; set; }
        public string empresa { get; set; }
        public string cnpj { get; set; }
        public string suricato_key { get; set; }
        /// <summary>
        /// ValidaBiometria is nullable, so "not set" stays distinct from false. The other bool
        /// flags (autorizado, FotoNoPonto, MarcaPontoMobile, MarcaPontoWeb) default to false.
        /// </summary>
        public bool? ValidaBiometria { get; set; }
        public DateTime? UltimoUpdate { get; set; }
        public bool FotoNoPonto { get; set; }
        public bool MarcaPontoMobile { get; set; }
        public bool MarcaPontoWeb { get; set; }
    }
}
