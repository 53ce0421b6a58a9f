/*
 * Holds a person record in upper-case public fields. The int fields default to zero and the
 * strings to null when a source omits them.
 */
namespace SyraRel.Model
{
    class PessoaMobile
    {
        public int IDPESSOAMOBIL;
        public int IDCOLAB;
        public int SITUAFAS;
        public string NOMEPESS;
        public int CODIMATR;
        public string EMPREGADOR;
        public string MAILCOME;
        public string DESCTIPOSITU;
        public string PONTOMOBILE;
        public string CPF;
        public int APPSYNC;
        public int TIPOCOLA;
    }
}
