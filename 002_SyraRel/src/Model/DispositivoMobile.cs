/*
 * Holds a device record keyed by Guid Id and IdEmp, with string identifiers and nullable int
 * codes. CodiCole, CodiPlan and NumeEndeCole share names with DispositivoSuricato, where the ints
 * are non-nullable.
 */
using System;

namespace SyraRel.Model
{
    internal class DispositivoMobile
    {

        public Guid Id { get; set; }
        public Guid IdEmp { get; set; }
        public string Nome { get; set; }
        public string Cnpj { get; set; }
        public string SeqDisp { get; set; }
        public string SeqDispNSR { get; set; }
        public int? CodiCole { get; set; }
        public int? CodiPlan { get; set; }
        public string NumeEndeCole { get; set; }
        public int? IdEmprSuricato { get; set; }

     



    }
}
