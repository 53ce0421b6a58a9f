using System;

namespace SyraRel.DTO
{
    /// <summary>
    /// Data object for a company sent to and read from the mobile service.
    /// </summary>
    class DtoEmpresa
    {
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Cnpj { get; set; }
        public string Telefone { get; set; }
        public string Url { get; set; }
        public string Codiempr { get; set; }
        public DateTime DataCadastro { get; set; }
        public string CPFResponsavel { get; set; }
    }
}
