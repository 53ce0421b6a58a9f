/*
 * Holds one Colaborador record keyed by Guid Id and IdEmpr, with string and boolean attributes.
 * Dtadmissao and Dtdesligamento are non-nullable, so an unset date reads as DateTime.MinValue.
 */
using System;

namespace SyraRel.Model
{
    public class Colaborador
    {
        public Guid Id { get; set; }
        public Guid IdEmpr { get; set; }
        public string Matricula { get; set; }
        public string Nome { get; set; }
        public DateTime Dtadmissao { get; set; }
        public DateTime Dtdesligamento { get; set; }
        public string Email { get; set; }
        public Boolean Ativo { get; set; }
        public Boolean MarcaPontoMobile { get; set; }
        public string Pis { get; set; }
        public Boolean ColaboradorGestor { get; set; }
    }
}
