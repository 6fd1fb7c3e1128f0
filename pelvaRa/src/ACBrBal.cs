/*
 * Exposes functions of the native ACBrBAL32.dll as static extern methods that use the cdecl
 * calling convention. Each call returns the native int status. The two weight calls return their
 * value through a ref double.
 */
using System.Runtime.InteropServices;

namespace pelvaRa
{
    public class ACBrBal
    {
        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_Inicializar(string eArqConfig, string eChaveCrypt);

        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_Finalizar();

        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_ConfigGravarValor(string eSessao, string eChave, string sValor);

        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_Ativar();

        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_Desativar();

        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_LePeso(int MilisecTimeOut, ref double Peso);

        [DllImport("ACBrBAL32.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BAL_UltimoPesoLido(ref double Peso);
    }
}
