/*
 * Holds int codes CodiEmpr, CodiCole and CodiPlan plus two strings; every int reads as zero when
 * unset.
 */
namespace SyraRel.Model
{
    internal class DispositivoSuricato
    {

        public int CodiEmpr { get; set; }
        public int CodiCole { get; set; }
        public int CodiPlan { get; set; }
        public string NumeEndeCole { get; set; }
        public string EmprCnpj { get; set; }


    }
}
