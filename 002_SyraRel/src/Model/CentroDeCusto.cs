/*
 * Holds a CentroDeCusto record made of Guid Id and IdEmpr, a string code and description, and an
 * IdDepto that may be null.
 */
using System;

namespace SyraRel.Model
{
    internal class CentroDeCusto
    {
        public Guid Id { get; set; }
        public Guid IdEmpr { get; set; }
        public string CodigoCentroDeCusto { get; set; }
        public string DescricaoCentroDeCusto { get; set; }
        public Guid? IdDepto { get; set; }
    }
}
