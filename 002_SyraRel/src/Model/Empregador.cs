/*
 * Holds a company record as public fields, which Json.NET fills in EmpregadorService.GetAll and
 * which Get matches by EmprCnpj.
 */
namespace SyraRel.Model
{
    class Empregador
    {       
        public int CodiEmpr;
        public string NomeEmpr;
        public string ApelEmpr;
        public string NumeTele;
        public string NumeFax;
        public string HomePage;
        public string EmprCnpj;
        public int IDLocaPresServ;
    }
}
