// Stand-in for the POS printer library's printer (library not in any registry): a plain device that accepts the calls and prints nothing.
using System;
using ACBrLib.Core.PosPrinter;

namespace ACBrLib.PosPrinter
{
    public class ACBrPosPrinter : IDisposable
    {
        public ACBrPosPrinter(string eArqConfig, string eChaveCrypt)
        {
        }

        public PosPrinterConfig Config { get; } = new PosPrinterConfig();

        public void ConfigLer(string eArqConfig)
        {
        }

        public void ConfigGravar(string eArqConfig)
        {
        }

        public string[] AcharPortas()
        {
            return Array.Empty<string>();
        }

        public void Ativar()
        {
        }

        public void Desativar()
        {
        }

        public void Imprimir(string texto)
        {
        }

        public void Dispose()
        {
        }
    }
}
