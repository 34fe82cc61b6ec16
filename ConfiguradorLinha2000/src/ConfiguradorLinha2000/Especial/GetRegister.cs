/*
 * Finds, by linear scan, the first coil or register whose endereco equals the given address, so
 * later duplicates are ignored. On a miss it returns a new object with descricao set to NaC or NaR
 * instead of null, and callers can test that text.
 */
using ConfiguradorLinha2000.Objetos;
using System.Collections.Generic;

namespace ConfiguradorLinha2000.Especial
{
    public static class GetRegister
    {
        public static Coil ObterCoilPeloEndereco(List<Coil> coils, int endereco)
        {
            foreach (Coil coil in coils)
            {
                if (coil.endereco == endereco)
                {
                    return coil;
                }
            }
            return new Coil { descricao = "NaC" };
        }
        public static Registro ObterRegistroPeloEndereco(List<Registro> registros, int endereco)
        {
            foreach (Registro reg in registros)
            {
                if (reg.endereco == endereco)
                {
                    return reg;
                }
            }
            return new Registro { descricao = "NaR" };
        }
    }
}
