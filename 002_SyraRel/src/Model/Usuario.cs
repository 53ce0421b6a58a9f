/*
 * Holds a person's data in public fields. UsuarioService copies NumeCpf, NumePis, MailCome,
 * CodiMatr, NomePess and dataAdmi into its DTO, and SyncUsuariosAsyncDelete serializes every field
 * under the name it has here.
 */
using System;

namespace SyraRel.Model
{
    class Usuario
    {
        public int IdPessoaMobil;
        public int IdColab;
        public int SituAfas;
        public string NomePess;
        public int CodiMatr;
        public string Empregador;
        public string MailCome;
        public string DescTipoSitu;
        public string PontoMobile;
        public int AppSync;
        public int TipoCola;
        public int FaixHoraAces;
        public string NumeCpf;
        public string NumePis;
        public DateTime dataAdmi;
    }
}
