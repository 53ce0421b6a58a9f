/*
 * Holds a Departamento record with Guid ids and nullable IdEmprfilial, IdDeptoPai and
 * IdResponsavel. It also keeps contact strings, nullable Default and Seq values, and a nested list
 * of CentroDeCusto records.
 */
using System;
using System.Collections.Generic;

namespace SyraRel.Model
{
    internal class Departamento
    {
        public Guid Id { get; set; }
        public string CodigoDepto { get; set; }
        public Guid IdEmpr { get; set; }
        public Guid? IdEmprfilial { get; set; }
        public Guid? IdDeptoPai { get; set; }
        public Guid? IdResponsavel { get; set; }
        public string DescricaoDepartamento { get; set; }
        public string Responsavel { get; set; }
        public string Emailresp { get; set; }
        public string Celularresp { get; set; }
        public bool? Default { get; set; }
        public int? Seq { get; set; }


        /// <summary>
        /// Null unless a caller or deserializer sets it, because the class never creates the list,
        /// so check before iterating.
        /// </summary>
        public List<CentroDeCusto> centroDeCusto { get; set; }

    }
}
